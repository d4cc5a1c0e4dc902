using UnityEngine;

/// <summary>
/// The player's saved values, read from and written to PlayerPrefs.
/// </summary>
public class PlayerInfo
{
	public static int currentPlay;
	public static bool soundOn;
	public static int currentUnlockedLevel;
	public static bool rateMeShown;

	public static void Init()
	{
		currentPlay = PlayerPrefs.GetInt("currentPlay", 0);
		soundOn = PlayerPrefs.GetInt("soundOn", 1) == 1;
		currentUnlockedLevel = PlayerPrefs.GetInt("currentUnlockedLevel", 1);
		rateMeShown = PlayerPrefs.GetInt("rateMeShown", 0) == 1;
	}

	public static void SaveValues()
	{
		PlayerPrefs.SetInt("currentPlay", currentPlay);
		PlayerPrefs.SetInt("soundOn", soundOn ? 1 : 0);
		PlayerPrefs.SetInt("currentUnlockedLevel", currentUnlockedLevel);
		PlayerPrefs.SetInt("rateMeShown", rateMeShown ? 1 : 0);
		PlayerPrefs.Save();
	}
}
