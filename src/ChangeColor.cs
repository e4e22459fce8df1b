/*
 * Each frame turns a press of key 1, 2 or 3 into a colour switch, allowed only once
 * TotalProgression.ColorsUnlocked reaches that key's number. A switch stores the colour's name in
 * the shared camsColor, tints the material of the object named Mesh and then calls
 * TotalProgression.CurrentColor.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {
	
	public static string camsColor;
	
	void Update () {
		// The else-if chain applies at most one switch per frame, so if 1 and 3 both go down in
		// the same frame, only red is chosen.
		if (Input.GetKeyDown("1") && TotalProgression.ColorsUnlocked >= 1)
			SwitchColor("red", Color.red);
		else if (Input.GetKeyDown("2") && TotalProgression.ColorsUnlocked >= 2)
			SwitchColor("blue", Color.blue);
		else if (Input.GetKeyDown("3") && TotalProgression.ColorsUnlocked >= 3)
			SwitchColor("green", Color.green);
	}
	
	private void SwitchColor(string colorName, Color color) {
		camsColor = colorName;
		GameObject.Find("Mesh").renderer.material.color = color;
		TotalProgression.CurrentColor();
	}
}
