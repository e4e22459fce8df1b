/*
 * While the Chameleon stays in the trigger with E held and camsColor red, destroys three objects,
 * disables CollisionDeath on vannDeath, and plays the lever; pressed limits this to one time.
 */
using UnityEngine;

public class TurnOffElectricWater : MonoBehaviour {

	bool pressed = false;
	public GameObject someThing1;
	public GameObject someThing2;
	public GameObject someThing3;
	public GameObject vannDeath;
	public GameObject Lever;
	
	public void OnTriggerStay (Collider theCollider)
	{
		if (pressed == false){
		if (theCollider.name == "Chameleon"){
		if (Input.GetKey("e")){
		if (ChangeColor.camsColor == "red"){
		Destroy(someThing1);
		Destroy(someThing2);
		Destroy(someThing3);
		(vannDeath.GetComponent(typeof(CollisionDeath)) as CollisionDeath).Enabled = false;
		Lever.animation.Play();
		audio.Play();
		pressed = true;
		}
		}
		}
		}
	}

	// Update is called once per frame
	public void Update () {
		// The pitch drops by 0.01 per frame while the lever animation plays, so how fast the sound
		// winds down depends on the frame rate.
		if (Lever.animation.isPlaying)
			audio.pitch -= 0.01f;
	}
}
