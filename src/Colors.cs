/*
 * Two-value color enumeration: red is 0 and blue is 1.
 */
using UnityEngine;

public enum Colors
{
	red, blue	
}
