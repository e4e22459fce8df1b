/*
 * Draws up to three colour icons in the top-left corner, one per unlocked colour, each swapped for
 * its highlighted texture while ChangeColor.camsColor matches it.
 */
using UnityEngine;

public class HUDColor : MonoBehaviour {
	
	public Texture2D buttonOne;
	public Texture2D buttonTwo;
	public Texture2D buttonThree;
	public Texture2D icon;
	public Texture2D icon2;
	public Texture2D icon3;
	public Texture2D icon4;
	public Texture2D icon5;
	public Texture2D icon6;
	public Texture2D icon7;
	private int unlocked;
	public GUISkin myGUI;
	
	void Start () {
		buttonOne = icon5;
		buttonTwo = icon2;
	}
	
	void OnGUI(){
		GUI.skin = myGUI;
		// Integer division sets the offset: a 1920 by 1080 screen gives x -4 and y 1.
		GUI.BeginGroup(new Rect(Screen.width/-400, Screen.height/1000, 1000,1000));
		if(ChangeColor.camsColor == "red"){
				buttonOne = icon5;
		}else{
				buttonOne = icon;
		}
		if(ChangeColor.camsColor == "blue"){			
				buttonTwo = icon6;
		}else{
				buttonTwo = icon2;
		}
		if(ChangeColor.camsColor == "green"){
				buttonThree = icon7;
		}else{
				buttonThree = icon3;
		}
		// Slots follow unlock count: with ColorsUnlocked 2, only the red and blue icons are drawn,
		// at x 20 and 107.
		if(TotalProgression.ColorsUnlocked>0){
			GUI.DrawTexture(new Rect(20, 20, 80,80), buttonOne);
		}
		if(TotalProgression.ColorsUnlocked>1){
			GUI.DrawTexture(new Rect(107, 20, 80,80), buttonTwo);
		}		
		if(TotalProgression.ColorsUnlocked>2){
			GUI.DrawTexture(new Rect(194, 20, 80,80), buttonThree);
		}
		GUI.EndGroup();
	}
}
