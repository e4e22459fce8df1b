/*
 * Lets the player take the quest book once, only while the colour is red and Use is held inside
 * the trigger. The book and bow tie vanish, the vifteA animation follows a second later, and the
 * takA pieces move a second after that.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class BooklevelDrarilio : MonoBehaviour {
	
	public GameObject vifteA;


	public GameObject takALeft;//trekker den til siden
	public GameObject takARight;//trekker den til siden
	public GameObject questBok;//boken
	public bool bokTaken;
	public GameObject bowTie;
	// Use this for initialization
	void Start () {
	
	}

	void Update () {
		
			
	}
	IEnumerator OnTriggerStay (Collider col) {
		if(!bokTaken && Input.GetButton("Use") && ChangeColor.camsColor == "red" 
		   && col.gameObject.tag == "Player"){
			// Set before any yield, so trigger calls made during the waits fail the check and
			// cannot restart the sequence.
			bokTaken = true;
			questBok.audio.Play(); 
			questBok.renderer.enabled = false;
			bowTie.renderer.enabled = false;
			yield return new WaitForSeconds(1);
			
			vifteA.animation.Play();
			yield return new WaitForSeconds(1);
			
			takARight.audio.Play();
			
			takARight.animation.Play();
			takALeft.animation.Play();
			BokHylleSkikkelig.bok2 = true;
			Buttonlvl1sov.StengDoor2 = true;
			
			
		} 
	}
}
