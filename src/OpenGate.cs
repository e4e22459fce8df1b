/*
 * A colour-gated double gate. When Chameleon stands in the trigger with the matching colour, both
 * halves play forward, and the gate counts as open after seven seconds. Update then plays them
 * backward at double speed once Chameleon has left the trigger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class OpenGate : MonoBehaviour {

	public GameObject GateL;
	public GameObject GateR;

	private bool gateOpen = false;
	private bool animating = false;
	private bool colliding=false;
	public AnimationClip LAnimation;
	public AnimationClip RAnimation;
	/// <summary>
	/// Compared by enum name to ChangeColor.camsColor, so member names must be spelled exactly like
	/// those strings, including case.
	/// </summary>
	public colorEnum ColorOfTheGate;
	
	IEnumerator OnTriggerStay(Collider theCollider){
		if (theCollider.name=="Chameleon"  && !gateOpen && !animating && !GateL.animation.isPlaying && ChangeColor.camsColor == ColorOfTheGate.ToString())
		{
			colliding = true;
			animating=true;
			
			GateL.animation[LAnimation.name].speed = 1;
			GateR.animation[RAnimation.name].speed = 1;
			
			GateL.animation[LAnimation.name].time = 0;
			GateR.animation[RAnimation.name].time = 0;
			
			GateL.animation.Play();
			GateR.animation.Play();
			audio.Play();
			yield return new WaitForSeconds(7);
			gateOpen=true;
			animating=false;
		}
	}

	void OnTriggerExit(Collider theCollider){
		if (theCollider.name=="Chameleon")
			colliding=false;	
	}


	void Update(){
		if(!colliding && gateOpen && !animating){
			animating = true;
			
			GateL.animation[LAnimation.name].speed = -2;
			GateR.animation[RAnimation.name].speed = -2;
			
			// Starting at the clip's end with a negative speed runs it from open back to closed.
			GateL.animation[LAnimation.name].time = GateL.animation[LAnimation.name].length;
			GateR.animation[RAnimation.name].time = GateR.animation[RAnimation.name].length;
			
			GateR.animation.Play();
			GateL.animation.Play();
		}
		
		// Clears both flags once the reverse play is running, so the close branch runs only once
		// and the trigger can open the gate again.
		if(GateL.animation.isPlaying == true && gateOpen){
			gateOpen = false;
			animating = false;
		}
			
	}
}
