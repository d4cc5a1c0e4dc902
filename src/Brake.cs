/*
 * Brake presses reuse the accelerator's pressed flag, so braking also turns accelerating on, but
 * with the gear set to brake.
 */
using UnityEngine;

public class Brake : MonoBehaviour 
{

#region Public vars

#endregion
	
#region Private vars
	
	private Accelerator vehicleAccel;
	
#endregion


#region Unity Methods
	
	void Start () 
	{
		// This needs an object named Accelerator with that component in the scene before any
		// press.
		vehicleAccel = GameObject.Find("Accelerator").GetComponent<Accelerator>();
	}
	
	void OnPress(bool isPressed)
	{
		vehicleAccel.buttonBeingPressed = isPressed;
		Singleton<GameManager>.Instance.currentGear = (int) Constants.drivingPhase.Brake;
	}

#endregion
}
