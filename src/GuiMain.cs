/*
 * Draws four icon buttons in a group near screen centre and keeps a color choice. Button one or
 * key 1 sets "Red", and button two or key 2 sets "Blue"; each of these two buttons shows a
 * different icon depending on whether its color is the current one.
 */
using System;
using UnityEngine;

[Serializable]
public class GuiMain : MonoBehaviour
{
	public Texture2D buttonOne;
	public Texture2D buttonTwo;
	public Texture2D icon;
	public Texture2D icon2;
	public Texture2D icon3;
	public Texture2D icon4;
	public Texture2D icon5;
	public Texture2D icon6;
	public string theColor = "Red";

	public virtual void Start()
	{
		buttonOne = icon5;
		buttonTwo = icon2;
	}

	public virtual void OnGUI()
	{
		// Rects inside the group are measured from its corner, which sits 70 left of and 75 above
		// screen centre.
		GUI.BeginGroup(new Rect(Screen.width / 2 - 70, Screen.height / 2 - 75, 600, 500));
		if (GUI.Button(new Rect(35, 380, 60, 50), buttonOne) || Event.current.Equals(Event.KeyboardEvent("1")))
		{
			print("you clicked the icon");
			buttonOne = icon5;
			theColor = "Red";
		}
		else if (theColor != "Red")
		{
			buttonOne = icon;
		}
		if (GUI.Button(new Rect(95, 380, 60, 50), buttonTwo) || Event.current.Equals(Event.KeyboardEvent("2")))
		{
			buttonTwo = icon6;
			theColor = "Blue";
		}
		else if (theColor != "Blue")
		{
			buttonTwo = icon2;
		}
		if (!GUI.Button(new Rect(155, 380, 60, 50), icon3))
		{
			if (Event.current.Equals(Event.KeyboardEvent("3")))
			{
			}
		}
		if (!GUI.Button(new Rect(215, 380, 60, 50), icon4))
		{
			if (Event.current.Equals(Event.KeyboardEvent("4")))
			{
			}
		}
		GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
