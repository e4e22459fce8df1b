/*
 * Moves malingSpann onto this object when the static ColorVekk flag is set, both at Start and at
 * most once in Update. The static colorHei flag records that the Update move has happened.
 */
using System;
using UnityEngine;

[Serializable]
public class RedMalingSvinn : MonoBehaviour
{
	public static bool ColorVekk;
	public GameObject malingSpann;
	public static bool colorHei;

	public virtual void Start()
	{
		if (ColorVekk == true)
		{
			malingSpann.transform.position = transform.position;
		}
	}

	public virtual void Update()
	{
		if (ColorVekk == true && !colorHei)
		{
			malingSpann.transform.position = transform.position;
			colorHei = true;
		}
	}

	public virtual void Main()
	{
	}
}
