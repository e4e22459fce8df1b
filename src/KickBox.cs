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
				// E held during a physics step counts, and isMoved blocks later presses, so the box
				// moves once.
				if (Input.GetKey("e") && ChangeColor.camsColor == "red")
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
