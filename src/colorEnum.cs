/*
 * Three-value enumeration of red, blue and green, numbered 0 to 2.
 */
using UnityEngine;

public enum colorEnum
{
	red, blue, green	
}
