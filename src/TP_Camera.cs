/*
 * Orbits the camera around the object named targetLookAt. Each LateUpdate adds the mouse axes to
 * yaw and pitch, and then places the camera Distance units back from that object along its view
 * direction. TP_Motor reads mouseX as its heading.
 */
using UnityEngine;

public class TP_Camera : MonoBehaviour {
	
	public static TP_Camera Instance;
	
	public float mouseX;
	public float mouseY;
	public float Distance = 5;
	
	void Awake () {
		Instance = this;
	}
	
	void LateUpdate () {
		mouseX += Input.GetAxis("Mouse X");
		mouseY += Input.GetAxis("Mouse Y");
		
		transform.rotation = Quaternion.Euler(mouseY, mouseX, 0);
		transform.position = GameObject.Find("targetLookAt").transform.position - transform.forward * Distance;
	}
}
