/*
 * Holds the shared accelerating flag on while this button is pressed, and clears it only once the
 * button has stayed released for longer than half a second.
 */
using UnityEngine;

public class Accelerator : MonoBehaviour
{		
#region Private vars

	/// <summary>
	/// Brake also writes this flag, so holding either button keeps accelerating on.
	/// </summary>
	[HideInInspector]	public bool buttonBeingPressed = false;	
	float accelerationTimer = 0.0f;
	private const float ACCEL_WAIT_TIME = .5f;

#endregion


#region Unity Methods

	void OnPress(bool isPressed)
	{	
		buttonBeingPressed = isPressed;		
		Singleton<GameManager>.Instance.currentGear = (int) Constants.drivingPhase.Drive;
	}

	void Update()
	{
		if(buttonBeingPressed)
		{
			Singleton<GameManager>.Instance.accelerating = true;
			accelerationTimer = 0.0f;
		}
		else
		{
			accelerationTimer += Time.deltaTime;
			if(accelerationTimer > ACCEL_WAIT_TIME && Singleton<GameManager>.Instance.accelerating) 
			{
				Singleton<GameManager>.Instance.accelerating = false;
			}
		}
	}

#endregion
}
