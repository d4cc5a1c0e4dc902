// Stand-in for Unity's Debug: the log is printed.
using System;

namespace UnityEngine;

public static class Debug
{
	public static void Log(object message)
	{
		Console.WriteLine(message);
	}
}
