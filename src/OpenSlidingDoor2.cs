/*
 * A sliding door that opens whenever Chameleon is in the trigger and no cycle is running. Both
 * halves hold open for ten seconds, then reverse to close, and five more seconds pass before it
 * can trigger again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class OpenSlidingDoor2 : MonoBehaviour {

	public GameObject RightDoor;
	public GameObject LeftDoor;
	public AnimationClip RightDoorAnimation;
	public AnimationClip LeftDoorAnimation;
	/// <summary>
	/// Set for the full 15 seconds of the cycle, so repeated trigger calls during the waits are
	/// ignored.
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
			// Beginning at the clip length with speed -1 plays the opening clip backward at normal
			// rate, from open to shut.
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
