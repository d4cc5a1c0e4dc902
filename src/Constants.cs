public class Constants
{
	public enum drivingPhase
	{
		Drive,
		Brake
	}
}
