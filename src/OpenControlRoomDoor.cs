/*
 * A control room door for the object named Chameleon. Once the static unlocked flag is set by
 * Progression.Key, holding E opens it once and hides the key icon. While it is locked, pressing E
 * plays a sound and a hint, and opening blocks repeats for one second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class OpenControlRoomDoor : MonoBehaviour {

	public GameObject Door;

	private bool opening = false;
	private bool isOpen = false;
	public static bool unlocked = false;
	
	IEnumerator OnTriggerStay(Collider theCollider){
		if (unlocked && theCollider.name=="Chameleon"){
			if (isOpen==false && Input.GetKey("e")){
				
				Door.animation.Play();
				GameObject.Find("GUIKey").guiTexture.enabled = false;
				
				audio.Play();
				isOpen=true;
			}
		}
		if (!unlocked && theCollider.name=="Chameleon"){
			if (!opening && Input.GetKeyDown("e")){
				opening = true;
				audio.Play();
                TextHints.Instance.SendMessage("ShowHint", "I don't have the key, Where is the key store? ");
				yield return new WaitForSeconds(1);
				opening = false;
			}
		}
	}
}
