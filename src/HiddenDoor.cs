/*
 * Opens a hidden door once, when the Chameleon stays in this trigger holding E while camsColor is
 * "blue". It plays the button, gate and door animations with sounds and emits dust for half a
 * second. Update then fades the first two lights by 0.1 per frame and raises the other two by 0.08
 * until they reach 0.25.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class HiddenDoor : MonoBehaviour
{
	public Animation hiddenDoor;
	bool pressed = false;
	public Light PointLight;
	public Light PointLight2;
	public Light PointLight3;
	public Light PointLight4;
	public GameObject Gate;
	public AnimationClip GateAnimation;
	public GameObject Roof;
	public ParticleEmitter DustStorm;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (pressed)
		{
			if (PointLight.intensity > 0)
			{
				PointLight.intensity -= 0.1f;
				PointLight2.intensity -= 0.1f;
				if (PointLight3.intensity < 0.25f)
				{
					PointLight3.intensity += 0.08f;
					PointLight4.intensity += 0.08f;
				}
			}
		}
	}

	public virtual System.Collections.IEnumerator OnTriggerStay(Collider theCollider)
	{
		if (!(pressed))
		{
			if (theCollider.name == "Chameleon" && Input.GetKey("e") && ChangeColor.camsColor == "blue")
			{
				GameObject.Find("BowTieButtonMAX").animation.Play();
				pressed = true;
				PointLight.intensity = 8;
				// Starting the gate clip at its end with speed -1 plays it backwards.
				Gate.animation[GateAnimation.name].time = Gate.animation[GateAnimation.name].length;
				Gate.animation[GateAnimation.name].speed = -1;
				Gate.animation.Play();
				Gate.audio.Play();
				hiddenDoor.animation.Play();
				GameObject.Find("HiddenDoorSound").audio.Play();
				DustStorm.emit = true;
				yield return new WaitForSeconds(0.5f);
				DustStorm.emit = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
