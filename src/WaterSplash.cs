/*
 * Turns the splash emitter on while the Chameleon is inside the trigger and off when it leaves.
 * Each physics step moves the emitter to the Chameleon's x and z, keeping the emitter's own
 * height.
 */
using UnityEngine;

public class WaterSplash : MonoBehaviour {
	
	public GameObject Chameleon;
public ParticleEmitter SurfaceSplash;
	// Use this for initialization
	public void Start () {
		SurfaceSplash.emit = false;
	}
	
	public void OnTriggerStay(Collider other)
	{
		
	if (other.name == "Chameleon")
	{
	// Vector3 is a struct, so the position is copied, edited and assigned back, because a single
	// axis of transform.position cannot be set on its own.
	Vector3 temp = SurfaceSplash.transform.position;
		temp.z = Chameleon.transform.position.z;
		SurfaceSplash.transform.position = temp;
		
	Vector3 newTemp = SurfaceSplash.transform.position;
	newTemp.x = Chameleon.transform.position.x;
		SurfaceSplash.transform.position = newTemp;
		
	}
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.name == "Chameleon")
			SurfaceSplash.emit = true;
	}
	
	public void OnTriggerExit (Collider other)
	{
		if (other.name == "Chameleon")
				SurfaceSplash.emit = false;
	}
			
}
