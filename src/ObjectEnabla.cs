using UnityEngine;

[System.Serializable]
public class ObjectEnabla : MonoBehaviour {
	
	public bool removeO;
	public bool removeFiks;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// removeFiks latches the activation, so setting removeO activates this object and its
		// children once and only once.
		if(removeO == true && removeFiks == false){
			gameObject.SetActiveRecursively(true);
			removeFiks = true;
			
		}
	}
}
