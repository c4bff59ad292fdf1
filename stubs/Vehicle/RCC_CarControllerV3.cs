// Stand-in for the car controller's vehicle: its speed is set by the vehicle's driving, here the
// host.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float speed;
}
