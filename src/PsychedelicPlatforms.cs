/*
 * A platform in the psychedelic room. While Chameleon stands on it, Parent takes MyMesh's colour
 * with a transparent shader. Entering also starts pillar and particle motion, raises the music
 * pitch to 3, sets normal time and shows Hint once. Leaving undoes all of it and returns time to
 * half speed.
 */
using UnityEngine;

[System.Serializable]
public class PsychedelicPlatforms : MonoBehaviour {
	public GameObject Parent;
	public GameObject MyMesh;

	/// <summary>
	/// The value "0" means no hint; any other text is shown on the first entry only.
	/// </summary>
	public string Hint="0";
	private bool DisplayedHint;
	// Use this for initialization
	void Start () 
	{}
	
	void Update () 
	{}
	
	/// <summary>
	/// Runs each physics step while the chameleon is inside; the sound starts only when it is not
	/// already playing.
	/// </summary>
	void OnTriggerStay (Collider other) 
	{
		if(other.name == "Chameleon"){
			Parent.renderer.material.color=MyMesh.renderer.material.color;
			Parent.renderer.material.shader = Shader.Find("Transparent/Diffuse");
			if (!GameObject.Find("PlatformSound").audio.isPlaying) GameObject.Find("PlatformSound").audio.Play();
		}
	}
	
	void OnTriggerEnter (Collider other) 
	{
		if(other.name == "Chameleon"){
			GameObject.Find("Long Pillars").GetComponent<SmoothRandomPosition>().enabled = true;
			GameObject.Find("FloatingParticles").GetComponent<SmoothRandomPosition>().enabled = true;
			GameObject.Find ("Music").audio.pitch=3;
			Time.timeScale = 1f;
			if(DisplayedHint==false && Hint!="0"){
				DisplayedHint = true;
                TextHints.Instance.SendMessage("ShowHint", Hint);
			}
		}
	}
	
	void OnTriggerExit (Collider other) 
	{
		if(other.name == "Chameleon"){
			Parent.renderer.material.color=Color.white;
			Parent.renderer.material.shader = Shader.Find("Reflective/Bumped Diffuse");
			GameObject.Find("Long Pillars").GetComponent<SmoothRandomPosition>().enabled = false;
			GameObject.Find("FloatingParticles").GetComponent<SmoothRandomPosition>().enabled = false;
			GameObject.Find ("Music").audio.pitch=1;
			// Leaving restores the half-speed time that PsychedelicRoomProgression sets on start.
			Time.timeScale = 0.5f;
		}
	}
}
