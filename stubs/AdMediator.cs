// Stand-in for the ad mediation plug-in: no ads are shown, each call prints one line.
using UnityEngine;

public static class AdMediator
{
	public static void initAdNetworks()
	{
		Debug.Log("AdMediator.initAdNetworks");
	}

	public static void showInterstitial()
	{
		Debug.Log("AdMediator.showInterstitial");
	}

	public static void showBanner()
	{
		Debug.Log("AdMediator.showBanner");
	}

	public static void hideBanner()
	{
		Debug.Log("AdMediator.hideBanner");
	}
}
