using UnityEngine;

public class Menu : MonoBehaviour
{
	public int buttonWidth=200;
	public int buttonHeight=50;
	public int spacing = 100;
	public GUISkin myGUI;

	void  OnGUI (){
		GUI.skin = myGUI;
		GUILayout.BeginArea(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height / 2, buttonWidth, 400));
		if(GUILayout.Button("New Game", GUILayout.Height(buttonHeight))) {
			Application.LoadLevel("Cutscene");
		}
		GUILayout.Space(spacing);
		if(GUILayout.Button("Exit Game", GUILayout.Height(buttonHeight)))
		{
			Application.Quit();
		}
		// Continue appears only once PlayerLevel has been saved, and it loads that value as a
		// build index.
		if(PlayerPrefs.HasKey("PlayerLevel")){
			if(GUILayout.Button("Continue", GUILayout.Height(buttonHeight)))
			{
			
				Application.LoadLevel(PlayerPrefs.GetInt("PlayerLevel"));
			}
			GUILayout.Space(spacing);	
		}
		GUILayout.EndArea();
		// timeScale is set to 0 on every GUI pass, and the value carries into the loaded scene
		// unless that scene sets it again.
		Time.timeScale=0;
	}
}
