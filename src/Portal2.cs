/*
 * Red portal. On entry by the red player it plays flySound, then moves Chameleon frame by frame
 * from its position to pointA over time seconds. It stops early if CalcStop is false or the colour
 * leaves red.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Portal2 : MonoBehaviour {
	public bool CalcStop;
	public bool CalcBstop;
	public float time;
	
	private Vector3 pointAVect;
	public Transform pointA;
	

	public AudioClip flySound;
	// Use this for initialization
	public Portal2 ()
	{
		CalcStop = true;
		CalcBstop = true;
	}
	void Start () 
	{}
	
	void Update () 
	{

		
		
	}
	
	
	IEnumerator OnTriggerEnter ( Collider col  ) {
		
		// With time 0.5, rate is 2; at 60 frames per second j grows by about 0.033 a frame,
		// reaching 1 after about 30 frames.
		float rate = 1.0f/time;
		if (col.gameObject.tag == "Player" && ChangeColor.camsColor == "red") {
			audio.PlayOneShot(flySound);
			
			float j =0;
			
			pointAVect = GameObject.Find("Chameleon").transform.position;
			while(CalcStop == true &&  j < 1.0f && ChangeColor.camsColor == "red"){
			
				j += Time.deltaTime * rate;
				GameObject.Find("Chameleon").transform.position = Vector3.Lerp(pointAVect, pointA.position , j);
			
				yield return null;
			}
		}
	}
}
