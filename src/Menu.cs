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
		// Time stands still while the menu shows; OnDestroy sets it going again when a load removes the menu.
		Time.timeScale=0;
	}

	void OnDestroy (){
		Time.timeScale=1;
	}
}
