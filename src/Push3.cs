/*
 * Lets a character controller shove non-kinematic rigidbodies horizontally at pushPower times its
 * move direction. It skips hits whose direction is mostly downward, with y below -0.3.
 */
using UnityEngine;

[System.Serializable]
public class Push3 : MonoBehaviour {
	
	public float pushPower;

    public Push3() {
	    pushPower = 2.0f;
    }

    public virtual void OnControllerColliderHit (ControllerColliderHit hit ){
		var body= hit.collider.attachedRigidbody;
		if (body==null || body.isKinematic) return;
		if (hit.moveDirection.y<-0.3)return;
		var pushDir= new Vector3(hit.moveDirection.x,0,hit.moveDirection.z);
		body.velocity= pushDir*pushPower;
	}
}
