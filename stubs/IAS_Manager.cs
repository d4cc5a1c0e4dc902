// Stand-in for the in-app ad banner plug-in: no banners are shown, each call prints one line.
using UnityEngine;

public class IAS_Manager
{
	public static IAS_Manager Instance = new IAS_Manager();

	public void ResetMainBanners()
	{
		Debug.Log("IAS_Manager.ResetMainBanners");
	}
}
