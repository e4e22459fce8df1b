/*
 * Kills the Chameleon when it enters a laser whose LaserColor name differs from camsColor: it
 * counts the death and plays the die animation. After 5 seconds it starts Respawn, and 3 seconds
 * later it resets the animator. Respawn fades out, waits 3 seconds, moves the Chameleon to
 * LaserSpawnPoint, resets camera angles and rotation, re-arms the trigger and fades in 2 seconds
 * later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class LaserHitTest : MonoBehaviour
{
	public Colors LaserColor;
	public bool hide;
	public bool turnedOn = true;
	GameObject spawnPoint;
	bool dead = false;
	bool activated = true;
	public AudioClip laserSound;

	public virtual void Start()
	{
		spawnPoint = GameObject.Find("LaserSpawnPoint");
	}

	public virtual void Update()
	{
	}

	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider laserCollider)
	{
		if (activated)
		{
			if (laserCollider.name == "Chameleon" && turnedOn && !dead && ChangeColor.camsColor != LaserColor.ToString())
			{
				DeathCounter.deathCount++;
				// These two flags block repeat hits until Respawn clears them.
				activated = false;
				dead = true;
				TP_Animator.Instance.Die();
				yield return new WaitForSeconds(5);
				StartCoroutine(Respawn());
				yield return new WaitForSeconds(3);
				TP_Animator.Instance.Reset();
			}
		}
	}

	public virtual System.Collections.IEnumerator Respawn()
	{
		Camera.main.gameObject.SendMessage("fadeOut");
		yield return new WaitForSeconds(3);
		GameObject.Find("Chameleon").transform.position = spawnPoint.transform.position;
		TP_Camera.Instance.mouseX = -90;
		TP_Camera.Instance.mouseY = 0;
		Quaternion chameleonRotation = GameObject.Find("Chameleon").transform.rotation;
		// This sets the quaternion's raw y component, not an Euler angle.
		chameleonRotation.y = 0.5f;
		GameObject.Find("Chameleon").transform.rotation = chameleonRotation;
		dead = false;
		activated = true;
		yield return new WaitForSeconds(2);
		Camera.main.gameObject.SendMessage("fadeIn");
	}

	public virtual void Main()
	{
	}
}
