/*
 * Rewrites its label every frame with the coin count from GameManager, so it needs a UILabel on
 * the same object.
 */
using UnityEngine;

public class coinsCount : MonoBehaviour
{
#region Private vars

	private UILabel myLabel;

#endregion
	
#region Unity Methods
	
	void Start()
	{
		myLabel = GetComponent<UILabel>();
	}
	
	void Update()
	{
		myLabel.text = "Coins:" + Singleton<GameManager>.Instance.GetCoins();
	}

#endregion
}
