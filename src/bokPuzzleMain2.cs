using UnityEngine;

public class bokPuzzleMain2 : MonoBehaviour {

	public BokHylleSkikkelig boken2;
	// Use this for initialization
	public void Start () {
		
	
	}
	
	// Update is called once per frame
	public void Update () {
	}
	
public void OnTriggerEnter(Collider bokHit) 
{
	// Matches on the Player tag rather than the name.
	if (bokHit.gameObject.tag == "Player")
		{
		BokHylleSkikkelig.bok2 = true;
		audio.Play();
		print ("bokhit2");
		}
}
}
