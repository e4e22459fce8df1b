/*
 * Keeps the latest awoken instance in a static; Die and Reset switch TP_Motor.Instance off and on,
 * so the motor must have woken first.
 */
using UnityEngine;

public class TP_Animator : MonoBehaviour {
	
	public static TP_Animator Instance;
	
	void Awake () {
		Instance = this;
	}
	
	public void Die () {
		TP_Motor.Instance.enabled = false;
	}
	
	public void Reset () {
		TP_Motor.Instance.enabled = true;
	}
}
