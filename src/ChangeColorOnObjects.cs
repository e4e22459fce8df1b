/*
 * On the first player entry into the trigger, shows a hint, turns both linked objects red and
 * plays this object's sound. virke is true from construction and is then cleared, so later entries
 * do nothing.
 */
using UnityEngine;

[System.Serializable]
public class ChangeColorOnObjects : MonoBehaviour {
	
	
	public GameObject changeColor;
	public GameObject changeColor2;
	
	public GUIText textHints;
	
	public bool virke;
	// Use this for initialization
	public ChangeColorOnObjects ()
	{
		virke = true;
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void  OnTriggerEnter ( Collider col  ){
		if(col.gameObject.tag == "Player" && virke == true){


            textHints.SendMessage("ShowHint", "I don't think this is a good idea...");
			changeColor.renderer.material.color = Color.red;
			changeColor2.renderer.material.color = Color.red;
			audio.Play();
			virke = false;

			
			
		}
	}
}
