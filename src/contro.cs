using UnityEngine;
using UnityEngine.UI;

public class contro : MonoBehaviour {

	public Button btn;
	int count = 1;

	/// <summary>
	/// count is set to 2 and sterring runs at once, so the game starts on button controls and the
	/// next call goes on to tilt.
	/// </summary>
	void Start ()
	{
		count = 2;
		Invoke ("sterring", 0.0f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	//to activate tilt controller for the vehicle
	public void tilt()
	{
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;

	}
	//to activate button controller for the vehicle
	public void buttons()
	{
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}
	//to cycle through steering wheel, button and tilt controllers for the vehicle
	public void sterring()
	{
		// Cycle order: 1 steering wheel, 2 buttons, 3 tilt; at 3 the counter goes to 0 and the
		// increment makes it 1 again.
		if (count == 1) {
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			RCC_Settings.Instance.useAccelerometerForSteering = false;
		} 

		else if (count == 2) {
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		} 
		if (count == 3) 
		{
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			count = 0; 
		}
		count++; 	
	}

}
