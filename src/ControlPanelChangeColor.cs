/*
 * A one-use control panel. At start the second death zone is armed and the first disarmed. When
 * the red player holds Use inside the trigger, the two are swapped and the panel turns grey. One
 * frame later the fan and box animations and sounds start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ControlPanelChangeColor : MonoBehaviour {
	
	/// <summary>
	/// Static, so it is shared by every instance and is not reset by Start.
	/// </summary>
	public static bool canClick=true;
	
	public GameObject DeathLevel1;
	public GameObject viften;
	public GameObject BoxFlytte;

	public GameObject DeathLevel2;
	void Start () {
		((CollisionDeath) DeathLevel1.GetComponent(typeof(CollisionDeath) )).Enabled  = false;
		((CollisionDeath) DeathLevel2.GetComponent(typeof(CollisionDeath) )).Enabled  = true;
	}

	void Update () {

	
	}

	IEnumerator  OnTriggerStay ( Collider other   ){
		if (canClick == true && Input.GetButton("Use") && other.gameObject.tag == "Player"
		    && ChangeColor.camsColor == "red") {
			audio.Play();
			((CollisionDeath) DeathLevel1.GetComponent(typeof(CollisionDeath) )).Enabled  = true;
			((CollisionDeath) DeathLevel2.GetComponent(typeof(CollisionDeath) )).Enabled  = false;
			
			renderer.material.color = Color.gray;
			yield return null;
			viften.animation.Play("VifteGo");
			viften.audio.Play();
			BoxFlytte.animation.Play();
			BoxFlytte.audio.Play();
			canClick = false;
		}
	}
}
