/*
 * Four-value enumeration of red, blue, black and white, numbered 0 to 3.
 */
using UnityEngine;

public enum myColorEnum
{
	red, blue, black, white	
}
