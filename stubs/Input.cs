// Stand-in for Unity's Input: the key that Engine.PressKey holds down for one frame.
namespace UnityEngine;

public static class Input
{
	internal static KeyCode? down;

	public static bool GetKeyDown(KeyCode key)
	{
		return down == key;
	}
}
