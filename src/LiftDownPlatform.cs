/*
 * Moves a rigidbody back and forth along x between its start point and a point height units
 * further along +x, pausing delayTime seconds at each end.
 */
using UnityEngine;
using System.Collections;

public class LiftDownPlatform : MonoBehaviour
{
	public float height=5;
	public bool up=true;	
	public float speed=1;
	public float delayTime=3;
	private Vector3 pos1;
	private Vector3 pos2;
	// Use this for initialization
	void Start ()
	{
		pos1 = transform.position;
		pos2 = transform.position + new Vector3(height,0,0);//pos2
		if(!up)
			transform.position = pos2;
		StartCoroutine("Move");
	}
	
	IEnumerator Move () {
		while(true)
		{
			Vector3 direction = new Vector3();
			if(up)
			{
				direction = new Vector3(speed,0,0);
				// The turn happens only after x passes pos2, so the platform can go past it by one
				// frame's step.
				if(rigidbody.position.x>pos2.x)
				{
					up=false;
					yield return new WaitForSeconds(delayTime);
				}
			}
			else
			{
				direction = new Vector3(-speed,0,0);
				if(rigidbody.position.x<pos1.x)
				{
					up=true;
					yield return new WaitForSeconds(delayTime);
				}
			}
			// Scaling by Time.deltaTime makes speed units per second.
			rigidbody.MovePosition(rigidbody.position+direction*Time.deltaTime);
			yield return null;	
		}
	}

	void OnDrawGizmos ()
	{
		if(!Application.isPlaying)
			Gizmos.DrawLine(transform.position,transform.position+new Vector3(height,0,0));
		else
			Gizmos.DrawLine(pos1,pos2);
	}
}
