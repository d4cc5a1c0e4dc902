/*
 * A two-step rate button: while confirmation is required, the first click swaps the first text
 * sprite for the second, and the next click logs an analytics event, opens the store page and
 * destroys the parent window.
 */
using UnityEngine;

public class ButtonRateMe : MonoBehaviour 
{

	public GameObject parentWindow;
	public UISprite spriteTextOne = null;
	public UISprite spriteTextTwo = null;

	public bool requireConfirm = true;
	
	void Start() 
	{
		if(spriteTextOne != null && spriteTextTwo != null)
		{
			spriteTextOne.gameObject.SetActiveRecursively(true);
			spriteTextTwo.gameObject.SetActiveRecursively(false);
		}		
	}
	
	void OnClick() 
	{		
		if(!requireConfirm)
		{

			// When both sprites are set, the rate screen event is logged; otherwise the back-page
			// event is logged.
			if(spriteTextOne != null && spriteTextTwo != null)
			{
				GoogleAnalytics.instance.LogEvent("Rate Screen", "Yes");
			}
			else
			{
				GoogleAnalytics.instance.LogEvent("Backpage button click", "Rate (Open store)");
			}

			Application.OpenURL("market://details?id=com.valratro.moderntaxidriving3d");
			
			if(parentWindow != null)
			{
				Destroy(parentWindow);
			}
		}
		else
		{
			requireConfirm = false;
			
			if(spriteTextOne != null && spriteTextTwo != null)
			{
				spriteTextOne.gameObject.SetActiveRecursively(false);
				spriteTextTwo.gameObject.SetActiveRecursively(true);
			}
		}
	}
}
