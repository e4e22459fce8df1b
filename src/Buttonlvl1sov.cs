/*
 * Declares only a public static flag, false at start, that any other code may read or set.
 */
using UnityEngine;

public class Buttonlvl1sov : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool StengDoor2 = false;
}
