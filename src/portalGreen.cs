/*
 * Green portal. When the green player enters, Chameleon moves each frame on a straight line from
 * its position to pointB over time seconds. It stops early if CalcStop is cleared or the colour
 * leaves green.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class portalGreen : MonoBehaviour {
	
	public Transform pointB;
	public bool CalcStop;
	public bool CalcBstop;
	public float time;
	private Vector3 pointAVect;
	// Use this for initialization
	public portalGreen()
	{
		CalcStop = true;
		CalcBstop = true;
	}
	
	void Start () 
	{

	}
		
	void Update () 
	{	
	
	}
	
	IEnumerator OnTriggerEnter ( Collider col  ) {

		// With time 1, rate is 1; at 30 frames per second i grows by about 0.033 a frame and
		// reaches 1 after about 30 frames.
		float rate = 1.0f/time;
		if (col.gameObject.tag == "Player" && ChangeColor.camsColor == "green") {
			CalcBstop = true;
			CalcStop = true;
			float i = 0;
			
			pointAVect = GameObject.Find("Chameleon").transform.position;
			while(CalcStop == true && i < 1.0f && ChangeColor.camsColor == "green"){
				print ("sugpikk");
				i += Time.deltaTime * rate;
				GameObject.Find("Chameleon").transform.position = Vector3.Lerp(pointAVect, pointB.position , i);
				yield  return null;
			}
		}
	}
}
