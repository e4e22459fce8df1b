using UnityEngine;

public class SpinboxRoomProgression : MonoBehaviour {

public GameObject Lever1;	
public GameObject Lever2;
	
	private bool pulledLever1 = false;
	private bool pulledLever2 = false;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	// Pitch rises by 0.005 per frame while a lever animates, starting from 0.3 or 0.6 as set when
	// it was pulled.
	if (Lever1.animation.isPlaying)
			Lever1.audio.pitch += 0.005f;
	if (Lever2.animation.isPlaying)
			Lever2.audio.pitch += 0.005f;
			
	}
	
	public void OnTriggerStay (Collider other)
	{
		
	
		// E held during a physics step counts, and the pulled flag makes each lever and its
		// bridge fire once.
		if (other.name == "Lever 1 Trigger" && Input.GetKey("e") && !pulledLever1)
		{
		pulledLever1 = true;
		Lever1.animation.Play();
		Lever1.audio.pitch = 0.3f;
		Lever1.audio.Play();
		GameObject.Find("Bridge 1 Animation").animation.Play();
		}
		
		if (other.name == "Lever 2 Trigger" && Input.GetKey("e") && !pulledLever2)
		{
		pulledLever2 = true;
		Lever2.animation.Play();
		Lever2.audio.pitch = 0.6f;
		Lever2.audio.Play();
		GameObject.Find("Bridge 2 Animation").animation.Play();
		}
		
	}
}
