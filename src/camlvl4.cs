using UnityEngine;

public class camlvl4 : MonoBehaviour {


	public GameObject cam1;
	public GameObject cam2;
	public GameObject btns;
	// Use this for initialization
	void Start ()
	{
		cam1.SetActive (true);
		btns.SetActive (true);
	}
	void Awake ()
	{

	}

	/// <summary>
	/// Toggles between two cameras; if neither is active, nothing changes.
	/// </summary>
	public void cam(){
		if (cam1.activeInHierarchy) {
			cam1.SetActive (false);
			cam2.SetActive (true);
		} else if (cam2.activeInHierarchy) {
			cam2.SetActive (false);
			cam1.SetActive (true);
		}
	}
	

	
	// Update is called once per frame
	void Update ()
	{

	}
}
