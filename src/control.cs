using UnityEngine;

public class control : MonoBehaviour {


	// Use this for initialization
	void Start ()
	{
		
	}

	/// <summary>
	/// Has no body, so any button bound to it does nothing.
	/// </summary>
	public void ChangeCaringPause(){

	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
