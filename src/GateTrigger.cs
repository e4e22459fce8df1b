/*
 * Opens a pair of gates when an object named Chameleon enters the trigger, keeps them open for
 * twelve seconds, then plays the same clips backwards to close them.
 */
using UnityEngine;
using System.Collections;

public class GateTrigger : MonoBehaviour {
	
	public bool gateOpen = false;
	public GameObject GateLeft;
	public GameObject GateRight;
	
	IEnumerator OnTriggerEnter(Collider gate){	
		if(gate.name=="Chameleon"){
			// gateOpen stays true for the whole open-and-close cycle, so entering again during it
			// starts nothing.
			if(!gateOpen){
				//select forward animation
				GateRight.animation["RightGateAnim"].speed = 1;
				GateRight.animation["RightGateAnim"].time = 0.0f;
				GateLeft.animation["LeftGateAnim"].speed = 1; 
				GateLeft.animation["LeftGateAnim"].time = 0.0f; 
				gateOpen = true;
				GateRight.animation.Play();
				GateRight.audio.Play();
				GateLeft.animation.Play();
				//wait twelve seconds then close gate
				yield return new WaitForSeconds(12);
				//select closing animation
				GateRight.animation["RightGateAnim"].speed = -1; 
				// Starting at the clip's end lets speed -1 run the opening motion in reverse.
				GateRight.animation["RightGateAnim"].time = GateRight.animation["RightGateAnim"].length; 
				GateRight.animation.Play();
				GateRight.audio.Play();
				GateLeft.animation["LeftGateAnim"].speed = -1; 
				GateLeft.animation["LeftGateAnim"].time = GateLeft.animation["LeftGateAnim"].length; 
				GateLeft.animation.Play();
				// The flag clears only once closing has had 5.8 seconds.
				yield return new WaitForSeconds(5.8f);
				gateOpen = false;
			}
		}
	}
}
