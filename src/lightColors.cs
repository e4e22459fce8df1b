/*
 * Three-value enumeration of red, blue and green, numbered 0 to 2.
 */
using UnityEngine;

public enum lightColors
{
	red, blue, green	
}
