/*
 * Each frame, turns the object about its local Y and Z by random amounts of up to speed degrees
 * per second.
 */
using UnityEngine;

	[System.Serializable]
	public class RotateSimple : MonoBehaviour
	{
		public float speed = 22;
		
		public virtual void Update ()
		{
			transform.localEulerAngles = transform.localEulerAngles + new Vector3(0,Random.value * speed * Time.deltaTime,Random.value * speed * Time.deltaTime);
		}

		public virtual void Main()
		{
		}
	}
