/*
 * Drives the player object. Start moves it to the Spawner and sets the camera angle. Each frame it
 * turns a picked-up key into the matching unlock flag and keeps footstep audio in step with W.
 * Entering a paint bucket trigger sets ChangeColor.camsColor, which the doors and portals check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Progression : MonoBehaviour {
	private bool checkForKey=true;
	
	private GameObject Spawner;
	private bool isRunning;
	
	
	public GameObject MyAudioListener;
	public GameObject MyTargetLookAt;
	public AudioSource FootstepSound;
	
	public float CameraSpawnAngle;
	static public bool Level1Drarilio;
	static public bool mall1Key = false;

	IEnumerator Start () {
	
		yield return new WaitForSeconds(0.1f);
		TP_Camera.Instance.mouseX = CameraSpawnAngle;
		TP_Camera.Instance.mouseY = 15;
		Screen.showCursor = false;
		

		GameObject.Find("targetLookAt").transform.rotation = transform.rotation;
		
		// Without a Spawner the coroutine ends here, so the player keeps its placed position and
		// the key icon is left as it is.
		if (!GameObject.Find("Spawner"))
			yield break;
		Spawner = GameObject.Find("Spawner");
		transform.position = Spawner.transform.position;
		
		Destroy(Spawner);
		if (!GameObject.Find("GUIKey"))
		yield break;
		
		GameObject.Find("GUIKey").guiTexture.enabled = false;
		
		
			
	}
	void Update () {
	
		Key();
		RunningSound();	
	}
	
	void FixedUpdate(){
		MyAudioListener.transform.rotation = Camera.mainCamera.transform.rotation;
	}

	
	public void Key () {
		// A held key is consumed by whichever level flag is set. If neither is set, haveKey stays
		// true and the key icon stays shown.
		if (checkForKey==true &&KeyPickup.haveKey == true){
			GameObject.Find("GUIKey").guiTexture.enabled = true;
			if (mall1Key==true){
				OpenControlRoomDoor.unlocked = true;
				mall1Key = false;
				KeyPickup.haveKey = false;
			}
			// If both flags are set, this branch still runs after the one above has cleared
			// haveKey, since it tests only Level1Drarilio.
			if (Level1Drarilio==true){
				FinalDoorLevel1King.FinalDoorCanOpen = true;
				Level1Drarilio = false;
				KeyPickup.haveKey = false;
			}
		}

		
	}
	
	public void RunningSound () {
		if (!TP_Controller.CharacterController.isGrounded)
			FootstepSound.audio.Stop();
		if (Input.GetKeyDown("w"))
			isRunning = true;
		if (Input.GetKeyUp("w"))
			isRunning = false;
		if (isRunning && !FootstepSound.audio.isPlaying)
			FootstepSound.audio.Play(11300);
		if (!isRunning)
			FootstepSound.audio.Stop();
		
	}
	
	IEnumerator OnTriggerEnter(Collider other){
		// Each bucket assigns ColorsUnlocked a fixed count (red 1, blue 2, green 3), so entering
		// an earlier bucket later lowers the count again.
		if (other.name == "RedPaintBucketTrigger") {
			GameObject.Find ("RedFireworks").particleEmitter.emit = true;
			GameObject.Find ("RedPaintBucketSound").audio.Play ();
			GameObject.Find ("Mesh").renderer.material.color = Color.red;
			ChangeColor.camsColor = "red";
			TotalProgression.CurrentColor ();
			TotalProgression.ColorsUnlocked = 1;
			RedMalingSvinn.ColorVekk = true;
			yield return new WaitForSeconds(2);
			Destroy (GameObject.Find ("RedFireworks"));
		} else if (other.name == "PickupBucketTrigger") {
			GameObject.Find ("Mesh").renderer.material.color = Color.blue;
			ChangeColor.camsColor = "blue";
			TotalProgression.CurrentColor ();
			TotalProgression.ColorsUnlocked = 2;
			GameObject.Find ("Mesh").animation.Play ("RedToBlue");
		} else if (other.name == "GreenPaintBucketTrigger") {
			GameObject.Find ("GreenFireworks").particleEmitter.emit = true;
			GameObject.Find ("GreenPaintBucketSound").audio.Play ();
			GameObject.Find ("Mesh").renderer.material.color = Color.green;
			ChangeColor.camsColor = "green";
			TotalProgression.CurrentColor ();
			TotalProgression.ColorsUnlocked = 3;
			Destroy (GameObject.Find ("GreenPaintBucket"));
			yield return new WaitForSeconds(2);
			Destroy (GameObject.Find ("GreenFireworks"));
				
		}
	}
	
}
