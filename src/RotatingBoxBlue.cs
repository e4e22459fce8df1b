/*
 * Every turnRate seconds, plays one of two spin clips and swaps its color between red and blue. On
 * every frame it advances the spotlight timer and makes the collider solid only while
 * ChangeColor.camsColor matches the current color.
 */
using UnityEngine;

public class RotatingBoxBlue : MonoBehaviour {
	
	public int turnRate = 3;
	private float nextTurn;
	private string platformColor = "red";
	
	public SpotLightPlatform LightScript;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void Update()
	{
		nextTurn += Time.deltaTime;
		RotatePlatform();
	}

	public void RotatePlatform()
	{

		if (nextTurn > turnRate)
		{
			nextTurn = 0;
		
			if (platformColor == "blue")
			{
				animation.Play("Spinbox 1");
				platformColor = "red";
			}
			else if (platformColor == "red")
			{
				animation.Play("Spinbox 2");
				platformColor = "blue";
			}
			
		}
		
		LightScript.LysPaa();
		
		if (ChangeColor.camsColor == platformColor)
				collider.isTrigger = false;
		else
			collider.isTrigger = true;
		
	}
}
