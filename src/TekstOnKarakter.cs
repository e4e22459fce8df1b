/*
 * Handles the character's trigger entries, matching each zone by tag or by name. A matching zone
 * either sends a hint string to textHints through SendMessage("ShowHint"), sets a static
 * Progression key, or plays sounds. Most hint zones have a bool that stops their hint from showing
 * again. Because the method is a coroutine, some hints can wait a few seconds before their flag is
 * set.
 */
using UnityEngine;
using System.Collections;

public class TekstOnKarakter : MonoBehaviour {
	
	public GUIText textHints;
	public bool driden = false;
	public AudioClip audioHer;
	public bool tree = false;
	public bool enterprise = false;
	public bool kjokkenet = false;
	public bool mall3 = false;
	public bool darkroom = false;
	public bool innMansion = false;
	public bool mallSpinDoor = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

		
	}
	
	public IEnumerator OnTriggerEnter(Collider col) {
		
		
		// SendMessage calls ShowHint by name on the components of the object holding textHints;
		// TextHints hides the text once its timer reaches four seconds.
		if (!driden && col.gameObject.tag == "DridTekst") {
			textHints.SendMessage ("ShowHint", "This guy got some real business going on...");
			driden = true;
		}
			// All the checks run in one coroutine, so a wait in any branch also delays every later
			// check for this collider.
			if(col.gameObject.name == "mallSpinDoor" && !mallSpinDoor) {
				textHints.SendMessage ("ShowHint", "This seems dangerous. Maybe it can be turned off..");
				yield return new WaitForSeconds (4);
				mallSpinDoor = true;
			}

			if (col.gameObject.tag == "RedTree" && !tree) {
				textHints.SendMessage ("ShowHint", "How can this tree have colors?");
				// The two tree messages appear four seconds apart, and tree is set only after the
				// second wait.
				yield return new WaitForSeconds (4);
				textHints.SendMessage ("ShowHint", "Wonder how...");
				yield return new WaitForSeconds (4);
				tree = true;
			}

			if (col.gameObject.tag == "enterpriseTekst" && !enterprise) {
				textHints.SendMessage ("ShowHint", "                Whoa...Big...");
				yield return new WaitForSeconds(4);
				enterprise = true;
			}
			
			if (col.gameObject.tag == "kjokken" && !kjokkenet){
				textHints.SendMessage("ShowHint", " I'm really hungry, but no time for eating... ");
				yield return new WaitForSeconds(4);
				kjokkenet = true;
			}
			
			if (col.gameObject.tag == "mall3Tekst" && !mall3) {
			textHints.SendMessage ("ShowHint", "   What is this place?");
			mall3 = true;
			}
			
			// This zone has no flag, so the message is shown on every entry.
			if (col.gameObject.name == "RedPaintBucketTrigger") {
				textHints.SendMessage("ShowHint", "   I got my red color back!");
			} 
			
			if( col.gameObject.name == "darkroomTekst" && !darkroom ) {
				
				textHints.SendMessage("ShowHint", "   Try pressing your '1' key");
				darkroom = true;
			}
			
			if( col.gameObject.name == "innMansionTekst" && !innMansion ) {
				
				textHints.SendMessage("ShowHint", "         So much color in here...");
				innMansion = true;
			}
			
			// Later entries set the key flag again, which leaves it true.
			if (col.gameObject.tag == "Level2Mall1Key") {
				Progression.mall1Key = true;
			}
			
			 	
			if (col.gameObject.tag == "Level1DrarilioKey") {
				
				Progression.Level1Drarilio = true;
			}
			
			// Plays the source's assigned clip and layers audioHer over it as a one-shot on every
			// entry.
			if(col.gameObject.tag == "GreenDoor") {	
			audio.Play();
			audio.PlayOneShot(audioHer);
			}			
	}
}
