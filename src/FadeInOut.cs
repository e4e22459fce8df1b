/*
 * Draws a full-screen fade: fadeOut and fadeIn only set a target opacity, Update moves alpha
 * toward it, and OnGUI paints the whole screen black, or green while the shared greenen flag is
 * set.
 */
using UnityEngine;

public class FadeInOut : MonoBehaviour {
	
	public float fadeTime = 2;
	public static bool greenen;
	
	private float alpha;
	private float targetAlpha;
	
	void fadeOut () {
		targetAlpha = 1;
	}
	
	void fadeIn () {
		targetAlpha = 0;
	}
	
	void Update () {
		// With fadeTime 2 and 0.02 s frames, alpha moves by 0.01 a frame, so a fade from 0 to 1
		// takes 100 frames, or 2 s.
		alpha = Mathf.MoveTowards(alpha, targetAlpha, Time.deltaTime / fadeTime);
	}
	
	void OnGUI () {
		if (alpha > 0) {
			GUI.color = greenen ? new Color(0, 1, 0, alpha) : new Color(0, 0, 0, alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
		}
	}
}
