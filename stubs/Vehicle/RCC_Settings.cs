// Stand-in for the car controller's shared settings: the driving behaviour and the steering input.
public class RCC_Settings
{
	public enum BehaviorType
	{
		Default,
		Racing
	}

	public static RCC_Settings Instance { get; internal set; } = new RCC_Settings();

	public BehaviorType behaviorType;
	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
