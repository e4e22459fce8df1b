/*
 * Each Update scales the Horizontal and Vertical axes by MoveSpeed and turns them to the camera's
 * heading. It applies gravity to a vertical speed and moves the controller by the result times
 * deltaTime.
 */
using UnityEngine;

public class TP_Motor : MonoBehaviour {
	
	public static TP_Motor Instance;
	
	// Positive pulls down; a negative value makes the chameleon float up.
	public float Gravity = 21;
	public float MoveSpeed = 10;
	
	private float verticalVelocity;
	
	void Awake () {
		Instance = this;
	}
	
	void Update () {
		Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * MoveSpeed;
		// Only the camera's yaw is used, so looking up or down never tilts the walk.
		move = Quaternion.Euler(0, TP_Camera.Instance.mouseX, 0) * move;
		
		// With 0.02 s frames, gravity 21 takes 0.42 off the speed each frame; when grounded, the
		// speed is reset to 0 before it is used, so a grounded chameleon does not sink.
		verticalVelocity -= Gravity * Time.deltaTime;
		if (TP_Controller.CharacterController.isGrounded && verticalVelocity < 0)
			verticalVelocity = 0;
		move.y = verticalVelocity;
		
		TP_Controller.CharacterController.Move(move * Time.deltaTime);
	}
}
