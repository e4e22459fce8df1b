/*
 * Attaches no behaviour: its Start and Update bodies are empty.
 */
using UnityEngine;

[System.Serializable]
public class PortalFunk : MonoBehaviour {
	
	void Start () 
	{}
	
	void Update () 
	{

    }
}
