// Plain stand-ins (not the originals) for the language runtimes that GuiTmer and inGameGUI call,
// and for the Perlin and SmoothRandom helpers that SmoothRandomPosition calls.
using System;
using UnityEngine;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>A boxed number as int, the fraction dropped as a cast does.</summary>
		public static int UnboxInt32(object value) { return (int)Convert.ToDouble(value); }

		/// <summary>The boxed product, in the wider of the two operand types.</summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName != "op_Multiply") throw new NotSupportedException(operatorName);
			if (lhs is double || rhs is double) return Convert.ToDouble(lhs) * Convert.ToDouble(rhs);
			if (lhs is float || rhs is float) return Convert.ToSingle(lhs) * Convert.ToSingle(rhs);
			return Convert.ToInt32(lhs) * Convert.ToInt32(rhs);
		}

		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}

namespace UnityScript.Lang
{
	/// <summary>A growable array.</summary>
	public class Array : System.Collections.Generic.List<object> { }
}

/// <summary>One-dimensional gradient noise: smooth, within -1..1.</summary>
public class Perlin
{
	public float Noise(float x)
	{
		var i = (int)Math.Floor(x);
		var f = x - i;
		var u = f * f * (3 - 2 * f);
		var a = Gradient(i) * f;
		var b = Gradient(i + 1) * (f - 1);
		return 2 * (a + (b - a) * u);
	}

	static float Gradient(int i)
	{
		unchecked
		{
			var h = (uint)i * 2654435761u;
			h ^= h >> 15;
			h *= 2246822519u;
			h ^= h >> 13;
			return (h & 0xffff) / 32767.5f - 1;
		}
	}
}

/// <summary>Three parts that drift smoothly and independently within -1..1 as game time passes.</summary>
public static class SmoothRandom
{
	static readonly Perlin noise = new Perlin();

	public static Vector3 GetVector3(float speed)
	{
		var t = Time.time * speed;
		return new Vector3(noise.Noise(t), noise.Noise(t + 101.3f), noise.Noise(t + 202.7f));
	}
}
