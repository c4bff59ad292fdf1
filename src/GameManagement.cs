using System.Collections;using System.Collections.Generic;using UnityEngine;using UnityEngine.UI;using UnityEngine.Advertisements;public class GameManagement : MonoBehaviour {

	/// <summary>
	/// Assigned in the inspector but not read by any method here.
	/// </summary>
	public GameObject knockout;

	void Awake () {



		
			

	}
	
	// Use this for initialization
	void Start () {



	}
	
	// Update is called once per frame
	void Update () {
		
	
		
		
	}
}
