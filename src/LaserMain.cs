/*
 * Plays this object's own animation every frame once theLaserOne's named clip time reaches one
 * second.
 */
using System;
using UnityEngine;

[Serializable]
public class LaserMain : MonoBehaviour
{
	public GameObject theLaserOne;
	public AnimationClip laserAnimasjon;

	public virtual void Update()
	{
		if (theLaserOne.animation[laserAnimasjon.name].time >= 1)
		{
			animation.Play();
		}
	}

	public virtual void Main()
	{
	}
}
