/*
 * Turns the wheel by dragging and keeps the total turn in the shared acumWheelRotation within 720
 * degrees either way. After release it eases the wheel and that total back to zero over half a
 * second, and every change sends the negated total to SetValue on the same object.
 */
using UnityEngine;

public class SteeringWheel : MonoBehaviour
{
#region Public vars
		public float speed = 0.25f;
#endregion
	
#region Private vars

	const float TIME_TO_RESET_ANGLE = 0.5f;
	const float TIME_TO_START_LERP = 0.1f;
	const float TOTAL_LERP_TIME = 0.5f;
	const float MAX_ACUM_ANGLE = 720.0f;

	bool isPressed = false;
	bool lerpToZero = false;
	float timeToLerp;
	float lerpStartAngle;
	float lerpStartAcum;

#endregion
	
#region Unity Methods
	
	void OnDrag(Vector2 delta)
	{
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;
		// The signs of the drag deltas are flipped by which side of the wheel's centre the touch
		// is on, so the turn direction depends on where the touch is.
		if (UICamera.lastHit.point.x < transform.position.x)
		{
			delta.y = -delta.y;
		}
		
		if (UICamera.lastHit.point.y > transform.position.y)
		{
			delta.x = -delta.x;
		}
		
		var angle = delta.x * speed + delta.y * speed;
		// A drag that would bring the total to 720 degrees or beyond is dropped whole, not
		// clamped.
		if(Mathf.Abs(Singleton<GameManager>.Instance.acumWheelRotation + angle) < MAX_ACUM_ANGLE)
		{
			transform.localRotation = Quaternion.Euler(0, 0, angle) * transform.localRotation;
			Singleton<GameManager>.Instance.acumWheelRotation += angle;
		}

		lerpToZero = false;
		timeToLerp = 0.0f;
		// Each drag records the current pose as the starting point for the next easing.
		lerpStartAngle = transform.localRotation.eulerAngles.z;
		lerpStartAcum = Singleton<GameManager>.Instance.acumWheelRotation;
		sendValue ();
	}
	
	void OnPress(bool isPressed)
	{
		if (!isPressed)
		{
			lerpToZero = true;			
		}
		this.isPressed = isPressed;
	}

	void Update()
	{
		if (Singleton<GameManager>.Instance.stateManager.GetCurrentState() == Singleton<GameManager>.Instance.gameStates.actionPhase &&
			Singleton<GameManager>.Instance.busCanMove && !isPressed && lerpToZero && timeToLerp <= 1.0f )
		{
			timeToLerp += (Time.deltaTime/TOTAL_LERP_TIME);
			var angle = transform.localRotation.eulerAngles.z;
			// Euler z lies between 0 and 360, so a positive total eases the angle down to 0 and a
			// negative total eases it up to 360; for example, a start of 330 with a total of -30
			// goes to 360.
			if(lerpStartAcum > 0)
			{
				angle = Mathf.Lerp(lerpStartAngle, 0.0f , timeToLerp);
			}
			else
			{
				angle = Mathf.Lerp(lerpStartAngle, 360.0f , timeToLerp);
			}

			transform.localRotation = Quaternion.Euler(0, 0, angle);
			Singleton<GameManager>.Instance.acumWheelRotation = Mathf.Lerp(lerpStartAcum, 0.0f, timeToLerp);
			sendValue ();
		}
	}

	void sendValue()
	{
		SendMessage ("SetValue", (-Singleton<GameManager>.Instance.acumWheelRotation));
	}
	
#endregion
}
