/*
 * When the Chameleon enters, destroys the key object, plays KeySound and sets the static haveKey
 * flag.
 */
using System;
using UnityEngine;

[Serializable]
public class KeyPickup : MonoBehaviour
{
	public static bool haveKey;
	public GameObject Keyen;
	public static bool controllRom = true;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "Chameleon")
		{
			Destroy(Keyen);
			GameObject.Find("KeySound").audio.Play();
			haveKey = true;
		}
	}

	public virtual void Main()
	{
	}
}
