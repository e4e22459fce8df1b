/*
 * LysPaa drives two lights from a counter that it advances by the frame time, and the platform
 * scripts call it on every frame.
 */
using UnityEngine;

public class SpotLightPlatform : MonoBehaviour {

	public float lol = 4;
	public float spotLightTime = 3;
	public float spotLightCount;
	public bool lightFunke = true;

	public Light MyLight;
	public Light MyLight2;
	
	// Use this for initialization
	 void Start () {
	spotLightCount = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	
	public void LysPaa() {
		if (lightFunke) {
			spotLightCount += Time.deltaTime;
			// With the defaults of 3 and 4, the lights are off for the first three seconds of each
			// cycle and at intensity 8 for the next second. The counter resets once it passes 4.
			if(spotLightCount > spotLightTime){
			MyLight.intensity = 8.0f;
			MyLight2.intensity = 8.0f;
				if(audio != null &&  !audio.isPlaying)
				{
					audio.Play(32000);
				}
			}
			else {
			MyLight.intensity = 0;
			MyLight2.intensity = 0;
			
			}
			
			if (spotLightCount > lol){
			
			spotLightCount = 0;
			MyLight.intensity = 0;
			MyLight2.intensity = 0;
			}
		}
	}
}
