/*
 * Turns the hidden text's light on only while camsColor equals the name of reqColor, checked every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class HiddenNumbers : MonoBehaviour
{
	public GameObject hiddenText;
	bool showText = false;
	public lightColors reqColor;

	public virtual void Update()
	{
		if (ChangeColor.camsColor == reqColor.ToString())
		{
			hiddenText.light.enabled = true;
		}
		else
		{
			hiddenText.light.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
