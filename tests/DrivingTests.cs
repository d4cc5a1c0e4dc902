using UnityEngine;
using Xunit;

public class DrivingTests : GameTest
{
	[Fact]
	public void TheAcceleratorDrivesAndStaysOnForHalfASecondAfterRelease()
	{
		BootInLevel(1);
		Manager.currentGear = (int) Constants.drivingPhase.Brake;
		GameObject accelerator = GameObject.Find("Accelerator");
		accelerator.SendMessage("OnPress", true);
		Engine.RunFrame();
		Assert.Equal((int) Constants.drivingPhase.Drive, Manager.currentGear);
		Assert.True(Manager.accelerating);

		accelerator.SendMessage("OnPress", false);
		Engine.Run(0.4f);
		Assert.True(Manager.accelerating);
		Engine.Run(0.2f);
		Assert.False(Manager.accelerating);
	}

	[Fact]
	public void TheBrakeSetsTheBrakeGearAndTheAcceleratorsPressedFlag()
	{
		BootInLevel(1);
		GameObject.Find("Brake").SendMessage("OnPress", true);

		Assert.Equal((int) Constants.drivingPhase.Brake, Manager.currentGear);
		Assert.True(GameObject.Find("Accelerator").GetComponent<Accelerator>().buttonBeingPressed);
	}

	[Fact]
	public void APassengerBoardsAtTheGateAndGetsOffPastIt()
	{
		BootInLevel(1);
		GameObject passenger = GameObject.Find("Passenger");
		Transform gate = GameObject.Find("BusGate").transform;
		passenger.SendMessage("setState", "pickup");
		Engine.Run(6);

		MovePerson person = passenger.GetComponent<MovePerson>();
		Assert.Equal("inbus", person.getState());
		Assert.Same(gate, passenger.transform.parent);
		Assert.Equal(gate.position.y - 2, passenger.transform.position.y);

		person.setState("dropdown");
		Engine.Run(4);
		Assert.Equal("done", person.getState());
		Assert.False(passenger.activeSelf);
		Assert.Equal(gate.position.x + 5, passenger.transform.position.x);
		person.resetY();
		Assert.Equal(gate.position.y + 2, passenger.transform.position.y);
	}

	[Fact]
	public void TheCoinsLabelShowsTheCoins()
	{
		BootInLevel(1);
		Manager.SetCoins(7);
		Engine.RunFrame();

		Assert.Equal("Coins:7", GameObject.Find("Coins").GetComponent<UILabel>().text);
	}
}
