/*
 * An automatic sliding door. Whenever Chameleon is inside the trigger and no cycle is running,
 * both halves open and stay open ten seconds. They then play backward to close, and five seconds
 * later a new cycle may start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class OpenSlidingDoor : MonoBehaviour {

	public GameObject RightDoor;
	public GameObject LeftDoor;
	public AnimationClip RightDoorAnimation;
	public AnimationClip LeftDoorAnimation;
	/// <summary>
	/// Guards the whole 15-second open and close cycle, so physics steps during the waits do not
	/// restart it.
	/// </summary>
	private bool animating = false;
	private bool playSound=false;

	IEnumerator OnTriggerStay(Collider theCollider){
		if (theCollider.name=="Chameleon" && !animating)
		{
			animating=true;
			RightDoor.animation[RightDoorAnimation.name].speed = 1;
			RightDoor.animation[RightDoorAnimation.name].time = 0;
			RightDoor.animation.Play();
			playSound = true;
			RightDoor.audio.Play();
			LeftDoor.animation[LeftDoorAnimation.name].speed = 1;
			LeftDoor.animation[LeftDoorAnimation.name].time = 0;
			LeftDoor.animation.Play();
			playSound = true;
			yield return new WaitForSeconds(10);
			RightDoor.animation[RightDoorAnimation.name].speed = -1;
			// Reverse play starts at the clip's end so the door slides shut from fully open.
			RightDoor.animation[RightDoorAnimation.name].time = RightDoor.animation[RightDoorAnimation.name].length;
			RightDoor.animation.Play();
			
			
			LeftDoor.animation[LeftDoorAnimation.name].speed = -1;
			LeftDoor.animation[LeftDoorAnimation.name].time = LeftDoor.animation[LeftDoorAnimation.name].length;
			LeftDoor.animation.Play();
			
			yield return new WaitForSeconds(5);
			animating=false;
		}
	}
}
