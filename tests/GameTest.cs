using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty world and no saved values, and reads what the stand-ins print.
public class GameTest
{
	protected StringWriter output = new StringWriter();

	public GameTest()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		UICamera.lastHit = new RaycastHit();
	}

	protected static GameManager Manager => GameManager.Instance;

	// Boots as the start does and runs the first frames, until the main menu is open.
	protected static void Boot()
	{
		Program.Boot();
		Engine.Run(0.1f);
	}

	protected static void BootInLevel(int level)
	{
		Boot();
		Manager.LoadLevel(level);
		Engine.Run(0.1f);
	}

	protected int Count(string line)
	{
		return output.ToString().Split(line).Length - 1;
	}
}
