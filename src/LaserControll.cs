/*
 * Shuts down the laser room when the Chameleon presses Use in this trigger while "blue". It
 * destroys four lasers, stops four main laser animations, plays a sound, flashes the light to 8
 * and sinks the button top by 0.08.
 */
using System;
using UnityEngine;

[Serializable]
public class LaserControll : MonoBehaviour
{
	public GameObject laser1;
	public GameObject laser2;
	public GameObject laser3;
	public GameObject laser4;
	public GameObject laserMain1;
	public GameObject laserMain2;
	public GameObject laserMain3;
	public GameObject laserMain4;
	public bool laserLock = true;
	public Light PointLight;

	public virtual void Update()
	{
		// The light fades 0.1 per frame until it is 1 or lower, and the button rises 0.0012 on
		// each of those frames. From 8 that is roughly 70 frames, about 0.084 in total.
		if (!laserLock)
		{
			if (PointLight.intensity > 1)
			{
				PointLight.intensity -= 0.1f;
				Vector3 buttonPosition = GameObject.Find("LaserRoomButtonTop").transform.position;
				buttonPosition.y += 0.0012f;
				GameObject.Find("LaserRoomButtonTop").transform.position = buttonPosition;
			}
		}
	}

	public virtual void OnTriggerStay(Collider theCollider)
	{
		if (theCollider.name == "Chameleon" && Input.GetButton("Use") && laserLock == true && ChangeColor.camsColor == "blue")
		{
			Destroy(laser1);
			Destroy(laser2);
			Destroy(laser3);
			Destroy(laser4);
			laserMain1.animation.Stop();
			laserMain2.animation.Stop();
			laserMain3.animation.Stop();
			laserMain4.animation.Stop();
			// Clearing laserLock makes the press work once and starts the fade in Update.
			laserLock = false;
			PointLight.intensity = 8;
			audio.Play();
			Vector3 buttonPosition = GameObject.Find("LaserRoomButtonTop").transform.position;
			buttonPosition.y -= 0.08f;
			GameObject.Find("LaserRoomButtonTop").transform.position = buttonPosition;
		}
	}

	public virtual void Main()
	{
	}
}
