/*
 * Fades the main camera out and loads another scene when Chameleon or ChameleonPrefab enters,
 * after 2 or 6 seconds.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour {
	public int LevelToLoad = 100; //number to load index in build settings
	public string LoadByName; //if level index = 100, load by name
	
	IEnumerator OnTriggerEnter(Collider somecollider){
		if(somecollider.name=="Chameleon"){
			Camera.main.SendMessage("fadeOut");
			yield return new WaitForSeconds(2);
			// Only numbered loads are saved to PlayerPrefs under PlayerLevel, the key Menu's
			// Continue reads.
			if(LevelToLoad!=100){
				PlayerPrefs.SetInt("PlayerLevel", LevelToLoad);
				Application.LoadLevel(LevelToLoad);
			}else{
				Application.LoadLevel(LoadByName);
			}
		}
		if(somecollider.name=="ChameleonPrefab"){
			Camera.main.SendMessage("fadeOut");
			yield return new WaitForSeconds(6);
			if(LevelToLoad!=100){
				PlayerPrefs.SetInt("PlayerLevel", LevelToLoad);
				Application.LoadLevel(LevelToLoad);
			}else{
				Application.LoadLevel(LoadByName);
			}
		}
	}
}
