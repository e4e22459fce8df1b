/*
 * Three-value enumeration of red, blue and blinking, numbered 0 to 2.
 */
using UnityEngine;

public enum MyEnum
{
	red, blue, blinking	
}
