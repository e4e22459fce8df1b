/*
 * Blue portal. When the blue player enters, Chameleon moves each frame along a straight line from
 * where it stood to pointB over time seconds. The move stops early if CalcStop is cleared or the
 * colour changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Portal1 : MonoBehaviour {
	public Transform pointB;
	public bool CalcStop;
	public bool CalcBstop;
	public float time;
	
	private Vector3 pointAVect;
	
	// Use this for initialization
	public Portal1 ()
	{
		CalcStop = true;
		CalcBstop = true;
	}
	void Start () 
	{}
	
	void Update () 
	{}
	
	IEnumerator OnTriggerEnter ( Collider col  ) {
		
		// With time 2, rate is 0.5; at 50 frames per second each frame adds 0.01, so the move
		// takes 100 frames.
		float rate = 1.0f/time;
		if (col.gameObject.tag == "Player" && ChangeColor.camsColor == "blue") {
			CalcBstop = true;
			CalcStop = true;
			float i =0;
			pointAVect = GameObject.Find("Chameleon").transform.position;
			while(CalcStop == true && i < 1.0f && ChangeColor.camsColor == "blue"){
				
				i += Time.deltaTime * rate;
				GameObject.Find("Chameleon").transform.position = Vector3.Lerp(pointAVect, pointB.position , i);
				yield  return null;
				
			}
		}
	}
}
