/*
 * Sets bok1 and plays a sound each time the Chameleon enters.
 */
using UnityEngine;

public class bokPuzzleMain1 : MonoBehaviour {

public void OnTriggerEnter(Collider bokHit) 
{
	if (bokHit.name == "Chameleon")
		{
		BokHylleSkikkelig.bok1 = true;
		audio.Play();
		print ("bokhit");
		}
}
	
}
