/*
 * Sweeps a line-renderer laser along x and sends the Chameleon to ReSpawnPoint while it stays in
 * the trigger. A forward raycast as long as the beam spawns a hit effect on the Chameleon at most
 * once every 0.25 seconds.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(LineRenderer))]
public class Laserwall : MonoBehaviour
{
	public float height = 3.2f;
	public float speed = 2;
	public float timingOffset;
	public float laserWidth = 12;
	public GameObject hitEffect;
	Vector3 originalPosition;
	RaycastHit hit;
	float lastHitTime;
	public GameObject ReSpawnPoint;

	public virtual void Start()
	{
		originalPosition = transform.position;
		((LineRenderer) GetComponent(typeof(LineRenderer))).SetPosition(1, Vector3.forward * laserWidth);
	}

	public virtual void Update()
	{
		// The offset swings between 0 and height: sin of -1 gives 0, and sin of 1 gives 3.2 with
		// the default height.
		float offset = (1 + Mathf.Sin(Time.time * speed + timingOffset)) * height / 2;
		transform.position = originalPosition + new Vector3(offset, 0, 0);
		if (!(Time.time > lastHitTime + 0.25f))
		{
			return;
		}
		if (Physics.Raycast(transform.position, transform.forward, out hit, laserWidth))
		{
			if (hit.collider.name == "Chameleon")
			{
				Instantiate(hitEffect, hit.point, Quaternion.identity);
				lastHitTime = Time.time;
				print("LASER");
			}
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.name == "Chameleon")
		{
			GameObject.Find("Chameleon").transform.position = ReSpawnPoint.transform.position;
		}
	}

	public virtual void Main()
	{
	}
}
