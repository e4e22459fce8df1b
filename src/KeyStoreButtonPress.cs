/*
 * Pressing Use as the Chameleon while camsColor is "blue" plays the gitterSpill1 animation and a
 * sound once. The light jumps to 8, and Update then dims it by 0.1 every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class KeyStoreButtonPress : MonoBehaviour
{
	public GameObject gitterSpill1;
	public Light PointLight;
	bool pressing = false;

	public virtual void Update()
	{
		if (pressing)
		{
			PointLight.intensity -= 0.1f;
		}
	}

	public virtual void OnTriggerStay(Collider col)
	{
		if (col.gameObject.name == "Chameleon" && !pressing && Input.GetButton("Use") && ChangeColor.camsColor == "blue")
		{
			gitterSpill1.animation.Play();
			pressing = true;
			PointLight.intensity = 8;
			audio.Play();
		}
	}

	public virtual void Main()
	{
	}
}
