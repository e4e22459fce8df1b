/*
 * Colours a platform and its point light red or blue, blinking between them if chosen, and makes
 * its collider solid only while ChangeColor.camsColor matches that colour.
 */
using UnityEngine;

public class Light1 : MonoBehaviour {
	public MyEnum TheColor;
	public Light PointLight;
	public int BlinkInterval = 3;
	private bool blinkingMode;
	private int blinkTimer;
	private string platformColor = "red";
	
	void  Start (){
		switch(TheColor){
			case MyEnum.red:
				Red();
				break;
			case MyEnum.blue:
				Blue();
				break;
			// Blinking starts from platformColor red without calling Red, so its first switch
			// turns blue.
			case MyEnum.blinking:
				blinkingMode = true;
				break;
		}
	}
	
	void  Update (){
		// Trigger runs before Blinking, so a colour switch reaches the collider next frame.
		Trigger();
		Blinking();
	}
	
	void  Red (){
		renderer.material.color = Color.red;
		PointLight.color = Color.red;
		platformColor = "red";
	}
	
	void  Blue (){
		renderer.material.color = Color.blue;
		PointLight.color = Color.blue;
		platformColor = "blue";
	}
	
	void  Blinking (){
		if(blinkingMode){
			if(blinkTimer < Time.time){
				if(platformColor=="red"){
					Blue();
				}else if(platformColor=="blue"){
					Red();
				}
				// The cast truncates: at Time.time 4.7 with interval 3 the next switch comes after
				// 7.
				blinkTimer = (int)(Time.time+BlinkInterval);
			}
		}
	}
	
	void  Trigger (){
		if(ChangeColor.camsColor == platformColor){
			collider.isTrigger = false;
		}else{
			collider.isTrigger = true;
		}
	}
}
