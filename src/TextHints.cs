	using UnityEngine;

public class TextHints: MonoBehaviour  {
	static public TextHints Instance;
	
	private float timer;
	
	// Use this for initialization
	public void Start () {
		Instance = this;
	}
	
	// Update is called once per frame
	public void Update () {
		if (guiText.enabled) {
		timer += Time.deltaTime;
			// A hint hides 4 seconds after it was shown, and a new hint while one is visible does
			// not reset the timer.
			if (timer >= 4) {
				guiText.enabled = false;
				timer = 0;
			}
		}
				
	}
	
	public void ShowHint(string message) {
		guiText.text = message;
		if (guiText.enabled == false)
			guiText.enabled = true;
	}
}
