/*
 * Tests the steering wheel through the drag and press messages it receives. The tests check how it
 * springs back after release, the cap on drag rotation, and the value it sends through SetValue.
 */
using UnityEngine;
using Xunit;

public class SteeringTests : GameTest
{
	/// <summary>
	/// Added to the wheel so that the SetValue message the wheel sends is captured and can be
	/// asserted.
	/// </summary>
	class ValueReceiver : MonoBehaviour
	{
		public float value;

		void SetValue(float value)
		{
			this.value = value;
		}
	}

	[Fact]
	public void ReleasedTheWheelTurnsBackTheWayItCame()
	{
		BootInLevel(1);
		GameObject wheel = GameObject.Find("SteeringWheel");
		// At 4 px per degree, as in the 2800 to 700 case below, this drag turns the wheel 30
		// degrees; about 15 remain after 0.24 s and none after 0.54 s.
		wheel.SendMessage("OnDrag", new Vector2(120, 0));
		wheel.SendMessage("OnPress", false);
		Engine.Run(0.24f);
		Assert.InRange(wheel.transform.localRotation.eulerAngles.z, 14, 16.5f);
		Assert.InRange(Manager.acumWheelRotation, 14, 16.5f);
		Engine.Run(0.3f);
		Assert.Equal(0, wheel.transform.localRotation.eulerAngles.z);
		Assert.Equal(0, Manager.acumWheelRotation);

		wheel.SendMessage("OnDrag", new Vector2(-120, 0));
		wheel.SendMessage("OnPress", false);
		Engine.Run(0.24f);
		// A negative angle of about 15 degrees reads as 360 - 15 = 345 in eulerAngles.
		Assert.InRange(wheel.transform.localRotation.eulerAngles.z, 343.5f, 346);
		// Pressing again holds the wheel, so the angle stays put.
		wheel.SendMessage("OnPress", true);
		Engine.Run(0.3f);
		Assert.InRange(wheel.transform.localRotation.eulerAngles.z, 343.5f, 346);
	}

	[Fact]
	public void DragsPastTwoTurnsAreDroppedSignsFlipByQuadrantAndSetValueCarriesMinusTheTotal()
	{
		BootInLevel(1);
		GameObject wheel = GameObject.Find("SteeringWheel");
		ValueReceiver receiver = wheel.AddComponent<ValueReceiver>();
		// At 4 px per degree, 2920 px is 730 degrees, which is past two turns, so both of these
		// drags are dropped.
		wheel.SendMessage("OnDrag", new Vector2(2920, 0));
		wheel.SendMessage("OnDrag", new Vector2(-2920, 0));
		Assert.Equal(0, Manager.acumWheelRotation);

		wheel.SendMessage("OnDrag", new Vector2(2800, 0));
		Assert.Equal(700, Manager.acumWheelRotation);
		Assert.Equal(-700, receiver.value);

		// With this hit point, the 40 by 40 drag is expected to lower the total by 20, to 680.
		UICamera.lastHit.point = new Vector3(-1, 1, 0);
		wheel.SendMessage("OnDrag", new Vector2(40, 40));
		Assert.Equal(680, Manager.acumWheelRotation);
	}
}
