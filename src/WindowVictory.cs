/*
 * Shows a banner and, on a win at level index 2, spawns the rate pop-up once and saves the shown
 * flag; banners are reset on destroy.
 */
using UnityEngine;

public class WindowVictory : Window 
{
	// Use this for initialization
	void Start () 
	{
		AdMediator.showBanner();
		
		if(!PlayerInfo.rateMeShown && Singleton<GameManager>.Instance.currentLevelIndex == 2)
		{
			Instantiate(Singleton<GameManager>.Instance.prefabs.popUpRateMe);
			PlayerInfo.rateMeShown = true;
			PlayerInfo.SaveValues();
		}
	}

	void OnDestroy()
	{
		IAS_Manager.Instance.ResetMainBanners();
	}
}
