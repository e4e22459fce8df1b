/*
 * Lets the player carry a box tagged Grab. Standing by the box opens a 0.4-second window in which
 * pressing Use parents it to this object, and a later Use press drops it. The flags are static and
 * shared by every instance.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class push2 : MonoBehaviour {
	
	Transform box;
	
	
	static public bool isPickingUp = false;
	static public bool grabs = false;
	static public bool pickedUp = false;
	public TP_Motor csharpskript;
	
	public TP_Camera csharpskriptCC;
	// Use this for initialization
	void Start () {
		
		}
	
	// Update is called once per frame
	void Update () {
		// A new PushBox coroutine starts every frame. Each one checks input only on its first
		// frame, since nothing follows its waits.
		StartCoroutine(PushBox());
	}

	public IEnumerator PushBox()
    {
		if(isPickingUp == true && Input.GetButtonDown("Use")){
			box.transform.parent = transform;
			isPickingUp = false;
			
			pickedUp = true;
            yield return new WaitForSeconds(3);
		}
		if(pickedUp == true && Input.GetButtonDown("Use")){
			pickedUp = false;
			box.parent = null;
            yield return new WaitForSeconds(0.1f);
		}
	}
	
	IEnumerator OnTriggerStay (Collider other) {
		if(other.gameObject.tag == "Grab" && pickedUp == false){
			box = other.transform;
			isPickingUp = true;
			grabs = true;
            yield return null;
            yield return new WaitForSeconds(0.4f);
			isPickingUp = false;
			
		}
		
	}
}
