/*
 * Awake keeps this object across scene loads, sets currentColor to gray while no colors are
 * unlocked, then loads the Meny scene. CurrentColor copies ChangeColor.camsColor into the static
 * field.
 */
using UnityEngine;

public class TotalProgression : MonoBehaviour {
	
	[System.NonSerialized]
	public static int ColorsUnlocked;
	[System.NonSerialized]
	public static string currentColor;
	
	// Use this for initialization
	public void Awake () {
	
	DontDestroyOnLoad(this);
	if(ColorsUnlocked == 0)
	currentColor = "gray";
	
	Application.LoadLevel("Meny");
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public static void CurrentColor() {
		currentColor = ChangeColor.camsColor;	
	}
	
	public static void PickupRedBucket() {
		
	}
}
