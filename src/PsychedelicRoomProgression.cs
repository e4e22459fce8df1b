/*
 * Runs the psychedelic room sequence. On start it unlocks all three colours, halves game speed and
 * shows a hint, then clears FadeInOut.greenen. The object spins every frame, FloatingTrigger adds
 * a tumble and lowers gravity, and LoadOut restores time and fades the music.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PsychedelicRoomProgression : MonoBehaviour {
	
	public GameObject MyMesh;
	
	private int height;
	
	private bool floating;
	
	private bool musicFade;
	
	IEnumerator Start () {
		
		
		TotalProgression.ColorsUnlocked=3;
		Time.timeScale = 0.5f;
        TextHints.Instance.SendMessage("ShowHint", "Hmm.. Seems like this is some kind ofrttoor_dat-per Ce-5454-ce Code_01: ACID ACID ACID");
		// This wait is scaled by the 0.5 time scale set above, so about ten real seconds pass
		// unless a platform resets the scale.
		yield return new WaitForSeconds(5);
		FadeInOut.greenen=false;
		
	}
	
	void Update () {
		
		transform.Rotate(Vector3.up*Time.deltaTime*70);
		
		if(floating)
		transform.Rotate(Vector3.right*Time.deltaTime*100, Space.World);
		
		if(musicFade)
		GameObject.Find ("Music").audio.volume-=0.002f;
		
	}
	
	void OnTriggerEnter(Collider other){

		if(other.name == "FloatingTrigger"){
			floating = true;
			TP_Motor.Instance.Gravity=-10;
		}
		
		
		if(other.name == "LoadOut"){
			Time.timeScale=1f;
			musicFade=true;
		}
	}
}
