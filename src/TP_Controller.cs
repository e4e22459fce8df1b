/*
 * Publishes this object's CharacterController in a static, set once on Awake, which TP_Motor
 * moves.
 */
using UnityEngine;

public class TP_Controller : MonoBehaviour {
	
	public static CharacterController CharacterController;
	
	void Awake () {
		CharacterController = GetComponent<CharacterController>();
	}
}
