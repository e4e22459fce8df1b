/*
 * Declares only a public static flag, false at start, that any other code may read or set.
 */
using UnityEngine;

public class Buttonlvl1 : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool StengDoor3 = false;
}
