using UnityEngine;

/*
Smoothly interpolates a gameObject from one random position to the next.
*/

public class SmoothRandomPosition : MonoBehaviour
{
	public float speed = 1.0f;
	public Vector3 range = new Vector3(1.0f, 1.0f, 1.0f);
	
	private Perlin noise = new Perlin ();
	private Vector3 position;
	
	void Start ()
	{
		// The start position is a fixed centre, so offsets never add up and the object stays
		// within range of it.
		position = transform.position;
	}
	
	void Update ()
	{
		transform.position = position + Vector3.Scale(SmoothRandom.GetVector3(speed), range);
	}
}
