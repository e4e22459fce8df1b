/*
 * When the Chameleon enters, sets bok3, hides this object and the bow tie, and plays a sound. One
 * second later it opens exitDoor, sets Buttonlvl1.StengDoor3 and destroys questBok.
 */
using UnityEngine;
using System.Collections;

public class Skar_Exit : MonoBehaviour {
	
public GameObject bowTie;
public GameObject questBok;	

	public IEnumerator OnTriggerEnter(Collider exitCollider)
	{

		if(exitCollider.name == "Chameleon")
		{
		
		BokHylleSkikkelig.bok3 = true;
		
		bowTie.renderer.enabled = false;
		renderer.enabled = false;
		audio.Play();
		yield return new WaitForSeconds(1);
		GameObject.Find("exitDoor").animation.Play();
		GameObject.Find("exitDoor").audio.Play();
		Buttonlvl1.StengDoor3 = true;
		Destroy(questBok);

		}
	}
}
