/*
 * Alternates spin clips and colors the way the blue box does, but plays the clips in the opposite
 * order, defaults to a four-second period, and holds off all rotation and light updates until a
 * startup delay has passed.
 */
using UnityEngine;

public class RotatingBoxRed : MonoBehaviour {
	
	public int turnRate = 4;
	public float nextTurn = 0;
	public string platformColor = "red";
	public bool enabled = false;
	
	public bool startupDelay = true;
	
	private float startTime;
	private float delayTime;
	
	public SpotLightPlatform fokk;
	
	// Use this for initialization
	void Start () {
		startTime = Time.time;
	}
	
	public void Update()
	{
		delayTime = Time.time - startTime;
		
		// nextTurn keeps growing during the delay, so the first turn fires on the first
		// RotatePlatform call after the delay ends.
		nextTurn += Time.deltaTime;

		// Rearranged, the delay ends once the elapsed time exceeds twice turnRate; with the
		// default of 4, that is after 8 seconds.
		if(turnRate < delayTime - turnRate && startupDelay)
		{
			startupDelay = false;
		}
		
		if(!startupDelay)
		{
		
		RotatePlatform();
		
		}
	}
	
public void RotatePlatform()
	{

		if (nextTurn > turnRate)
		{
			nextTurn = 0;
		
			if (platformColor == "blue")
			{
				animation.Play("Spinbox 2");
				platformColor = "red";
			}
			else if (platformColor == "red")
			{
				animation.Play("Spinbox 1");
				platformColor = "blue";
			}
			
		}
		
		fokk.LysPaa();
		
		if (ChangeColor.camsColor == platformColor)
				collider.isTrigger = false;
		else if(ChangeColor.camsColor != platformColor == true)
			collider.isTrigger = true;
		else
			collider.isTrigger = true;
		
			
	
	}
}
