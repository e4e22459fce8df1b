/*
 * Once the static codeLockMain flag is true, Chameleon holding R inside the trigger plays the door
 * animation; isOpen stops it from replaying.
 */
using UnityEngine;

[System.Serializable]
public class OpenSingleJanitorDoor : MonoBehaviour {

	public GameObject Door;
	private bool isOpen = false;
	public static bool codeLockMain = false;
	
	void OnTriggerStay(Collider theCollider){
		if(theCollider.name == "Chameleon" && codeLockMain == true && isOpen == false){
			if(Input.GetKey("r")){
				Door.animation.Play();
				isOpen = true;
				print("1");
				
			}
		}
	}
}
