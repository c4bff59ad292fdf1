/*
 * Enables this object's Animator while the speed of the RCC_CarControllerV3 on the object named
 * "drill" is above 2, and disables it below 2; a speed of exactly 2 leaves it unchanged.
 */
using UnityEngine;

public class chain : MonoBehaviour
{

	private Transform player;
	void Start()
	{
		player = GameObject.FindWithTag("Player").transform;
	}

	void Update()
	{
		float speed = GameObject.Find ("drill").GetComponent<RCC_CarControllerV3> ().speed;
		if (speed > 2f)
		{
			gameObject.GetComponent<Animator>().enabled = true;
		}
		else if (speed < 2f)
		{	
			gameObject.GetComponent<Animator>().enabled = false;
		}
	}
}
