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
	// The emitter follows the player on x and z, while y stays at its own height.
	float MyZPOs = Chameleon.transform.position.z;
	Vector3 temp = SurfaceSplash.transform.position;
		temp.z = MyZPOs;
		SurfaceSplash.transform.position = temp;
		
	float MyX = Chameleon.transform.position.x;
	Vector3 newTemp = SurfaceSplash.transform.position;
	newTemp.x = MyX;
		SurfaceSplash.transform.position = newTemp;
		
	}
	}
	
	/// <summary>
	/// Emission runs only while the player is inside the trigger.
	/// </summary>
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
