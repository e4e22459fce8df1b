/*
 * Spins the object about its forward axis. After slowDown is set, the speed decays until it drops
 * below 10. Once the rotation then falls inside a target window, it stops, makes the collider a
 * trigger and silences both audio sources.
 */
using UnityEngine;

public class RotateDoor : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool slowDown = false;
	[System.NonSerialized]
	public static bool rotate = true;
	public float SlowDownRate = 0.99f;
	public Collider TheCollider;
	public AudioSource Audio1;
	public AudioSource Audio2;
	private float speed = 1000;
	
	public void Update()
	{
		if (rotate)
			transform.Rotate(Vector3.forward * Time.deltaTime * speed);
	
		// At the default rate of 0.99, the speed starts at 1000 and loses about one percent per
		// frame, so it passes below 10 after roughly 460 frames.
		if(slowDown && speed > 10)
			speed *= SlowDownRate;
		
		if (speed < 10)
		{
			// rotation.y is the y component of the quaternion, not an angle in degrees.
			if (transform.rotation.y > 0.61f && transform.rotation.y < 0.64f ||
				transform.rotation.y < -0.62f && transform.rotation.y > -0.65f)
			{	
				slowDown = false;
				rotate = false;
				TheCollider.isTrigger = true;
				Audio1.Stop();
				Audio2.Stop();
			}
		}
	}
}
