using UnityEngine;
using System.Collections;

public class buttonlvl1trapp : MonoBehaviour {
	
	public Light PointLight;
	
	[System.NonSerialized]
	public static bool StengDoor = false;
	
	private bool pressing = false;
	
	public void Update()
	{
		// Dims by 0.03 per frame from 1.5, so about 50 frames, and moves back 0.001 each frame,
		// roughly undoing the 0.05 push.
		if (pressing) {
			if(PointLight.intensity > 0){
			PointLight.intensity -= 0.03f;
			Vector3 temp = transform.position;
			temp.z = transform.position.z - 0.001f;
			transform.position = temp;
			}
		}
		
	}
	
		public IEnumerator OnTriggerStay (Collider col) {


		// A press needs the E key held during a physics step, the player inside, and StengDoor false;
		// pressing then blocks it for good.
		if (col.gameObject.name == "Chameleon" && !pressing && Input.GetKey("e") && !StengDoor)
		{
			
					audio.Play();
					 PointLight.intensity = 1.5f;
		
					pressing = true;
					Vector3 temp    = transform.position;
     				temp.z      = 0.05f + transform.position.z;
     				transform.position = temp;
       				yield return new WaitForSeconds(1);
					GameObject.Find("hemmeligdoortrapp").animation.Play();
					GameObject.Find("hemmeligdoortrapp").audio.Play();
		}
		}
}
