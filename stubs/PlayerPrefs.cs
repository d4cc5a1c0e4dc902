// Stand-in for Unity's PlayerPrefs: the values are kept in a file beside the program, so the next start sees them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs
{
	static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
	static Dictionary<string, int> values;

	static Dictionary<string, int> Values => values ??= File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();

	public static int GetInt(string key, int defaultValue)
	{
		return Values.TryGetValue(key, out int value) ? value : defaultValue;
	}

	public static void SetInt(string key, int value)
	{
		Values[key] = value;
	}

	public static void Save()
	{
		File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
	}

	public static void DeleteAll()
	{
		Values.Clear();
		File.Delete(file);
	}
}
