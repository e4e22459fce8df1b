using System;
using UnityEngine;

[Serializable]
public class KickBox : MonoBehaviour
{
	public GameObject moveableBox;
	bool isMoved = false;

	public virtual void OnTriggerStay(Collider theCollider)
	{
		if (theCollider.name == "Chameleon")
		{
			if (!(isMoved))
			{
				// GetKeyDown is true only on the press frame, and isMoved blocks later presses, so
				// the box moves once.
				if (Input.GetKeyDown("e") && ChangeColor.camsColor == "red")
				{
					moveableBox.animation.Play();
					isMoved = true;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
