/*
 * Handles the final door. While FinalDoorCanOpen is set, which Progression.Key does when the key
 * is held, the red player holding Use opens both halves, hides the key icon and greys out
 * SkifteFarge. When it is not set, a Use press plays a refusal sound with a locked hint.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class FinalDoorLevel1King : MonoBehaviour {
	
	public GameObject animasjonLeft;
	public GameObject animasjonRight;
	public GUIText textHints;
	static public bool FinalDoorCanOpen;
	public bool OpnedDora;
	public GameObject SkifteFarge;
	
	public AudioClip neiAudio;
	public AudioClip jaAudio;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator OnTriggerStay( Collider other ){
		if (FinalDoorCanOpen == true && Input.GetButton("Use") && other.gameObject.tag == "Player"
		    && ChangeColor.camsColor == "red") {
			audio.PlayOneShot(jaAudio);
			GameObject.Find("GUIKey").guiTexture.enabled = false;
			animasjonRight.animation.Play("PuzzleDoorRight");
			animasjonLeft.animation.Play("PuzzleDoorLeft");
			animasjonRight.audio.Play();
			FinalDoorCanOpen = false;
			OpnedDora = true;
			SkifteFarge.renderer.material.color = Color.gray;
			yield return null;
		}
		if (FinalDoorCanOpen == false && Input.GetButtonDown("Use") && other.gameObject.tag == "Player") {
			
			audio.PlayOneShot(neiAudio);
            textHints.SendMessage("ShowHint", "Seems locked.. maybe that generator needs a key...");
		}
		// After the door has been opened, this branch and the locked branch above both fire on the
		// same press, and this hint is sent second.
		if (FinalDoorCanOpen == false && Input.GetButtonDown("Use") && other.gameObject.tag == "Player" && OpnedDora == true) {
            textHints.SendMessage("ShowHint", "Can't use this anymore, the key just broke...");
		}
	}
}
