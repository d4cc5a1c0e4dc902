// Stand-in for Unity's Mathf.
using System;

namespace UnityEngine;

public static class Mathf
{
	public static float Abs(float f)
	{
		return Math.Abs(f);
	}

	public static float Lerp(float a, float b, float t)
	{
		return a + (b - a) * Math.Clamp(t, 0, 1);
	}
}
