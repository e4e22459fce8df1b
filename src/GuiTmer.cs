/*
 * Shows elapsed time on the attached GUIText each frame as minutes:seconds:tenths, and keeps
 * itself alive across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class GuiTmer : MonoBehaviour
{
	public int startTime;
	public bool fitta = true;

	public virtual void Start()
	{
		DontDestroyOnLoad(this);
		fitta = false;
	}

	public virtual void Update()
	{
		float time = 0;
		if (!fitta)
		{
			// Once Start clears fitta, startTime is added on top of the seconds since the game
			// began.
			time = startTime + Time.time;
		}
		guiText.text = FormatTime(time);
	}

	public virtual string FormatTime(object time)
	{
		// Seconds are not zero-padded, so 125.0 gives 125/60 = 2, 125%60 = 5, tenths 1250%10 = 0,
		// shown as "2:5:0".
		int intTime = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(time);
		int i = intTime / 60;
		int j = intTime % 60;
		int fraction = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", time, 10));
		fraction = fraction % 10;
		string result = (Boo.Lang.Runtime.RuntimeServices.op_Addition(i.ToString(), ":"));
		result = (Boo.Lang.Runtime.RuntimeServices.op_Addition(result, j.ToString()));
		result = (Boo.Lang.Runtime.RuntimeServices.op_Addition(result, Boo.Lang.Runtime.RuntimeServices.op_Addition(":", fraction.ToString())));
		return result;
	}

	public virtual void Main()
	{
	}
}
