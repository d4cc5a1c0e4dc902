// Stand-in for Unity's Resources: there is no art, so a load gives a blank clip of that name.
namespace UnityEngine;

public static class Resources
{
	public static Object Load(string path)
	{
		return new AudioClip { name = path };
	}
}
