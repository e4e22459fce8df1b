/*
 * While RotateDoor.rotate holds, starts Emit on every frame. The emitting flag lets only one burst
 * run at a time: one second of sparks, then two seconds idle.
 */
using UnityEngine;
using System.Collections;

public class SparkLooper : MonoBehaviour {

	public ParticleEmitter Particles;
	public int delayer;
	
	private bool emitting = false;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
		
		if(RotateDoor.rotate)
		StartCoroutine (Emit());
	}
	
	public IEnumerator Emit(){

		// delayer is compared with Time.time, so no burst starts until that many seconds after
		// startup.
		if (delayer < Time.time && !emitting)
		{
			emitting = true;
		Particles.emit = true;
		audio.Play();
		yield return new WaitForSeconds(1);
		Particles.emit = false;
		yield return new WaitForSeconds(2);
			emitting = false;
		}
		
	}
}
