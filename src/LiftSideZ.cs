/*
 * Moves a rigidbody back and forth along z between its start point and pos2, pausing delayTime
 * seconds at each end; here up means travelling toward -z.
 */
using UnityEngine;
using System.Collections;

public class LiftSideZ : MonoBehaviour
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
		// pos2 lies height units along -z from the start point.
		pos2 = transform.position - new Vector3(0,0,height);//pos2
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
				direction = new Vector3(0,0,-speed);
				// Because up travels toward -z, the far end counts as reached once z drops below
				// pos2.z.
				if(rigidbody.position.z<pos2.z)
				{
					up=false;
					yield return new WaitForSeconds(delayTime);
				}
			}
			else
			{
				direction = new Vector3(0,0,speed);
				if(rigidbody.position.z>pos1.z)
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
		// Before play pos1 and pos2 are unset, so the editor gizmo works the path out from the
		// current transform.
		if(!Application.isPlaying)
			Gizmos.DrawLine(transform.position,transform.position-new Vector3(0,0,height));
		else
			Gizmos.DrawLine(pos1,pos2);
	}
}
