// Stand-in for Unity's Time.
namespace UnityEngine;

public static class Time
{
	public static float timeScale = 1;

	// The frame's time, scaled by timeScale.
	public static float deltaTime { get; internal set; }
}
