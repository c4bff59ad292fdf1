using System.Collections;using System.Collections.Generic;using UnityEngine;public class LevelFirst : MonoBehaviour {

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}


		/// <summary>
		/// Button hooks for the mode choices; calling them currently has no effect.
		/// </summary>
		public void classic()
		{
		
		}

		public void knockout()
		{

		}
	public void timetrial()
	{

	}
	public void OneOne()
	{

	}
}
