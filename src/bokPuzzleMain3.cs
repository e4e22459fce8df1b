/*
 * Sets bok3 and plays a sound each time the Chameleon enters.
 */
using UnityEngine;

public class bokPuzzleMain3 : MonoBehaviour {


public void OnTriggerEnter(Collider bokHit) 
{
	if (bokHit.name == "Chameleon")
		{
		BokHylleSkikkelig.bok3 = true;
		audio.Play();
		print ("bokhit3");
		}
}
}
