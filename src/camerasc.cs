/*
 * Switches between three cameras. cameracall turns on cam1 only when the saved level number is 1,
 * 6, 11 or 16, and cam cycles from cam1 to cam2 to cam3 and back to cam1.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 
public class camerasc : MonoBehaviour {


	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public static camerasc Instance; 
	// Use this for initialization
	void Start ()
	{
		
	}
	void Awake ()
	{
		Instance = this;
	}

	public void cameracall()
	{

	
		if (PlayerPrefs.GetInt ("LevelNumber") == 1)
		{
			cam1.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			cam1.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			cam1.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			cam1.SetActive (true);

		}

	}
	/// <summary>
	/// Tests activeInHierarchy, so a camera under an inactive parent counts as off; if no camera is
	/// active, the call does nothing.
	/// </summary>
	public void cam(){
		if (cam1.activeInHierarchy) {
			cam1.SetActive (false);
			cam2.SetActive (true);
		} else if (cam2.activeInHierarchy) {
			cam2.SetActive (false);
			cam3.SetActive (true);
				} else if (cam3.activeInHierarchy) {
			cam3.SetActive (false);
			cam1.SetActive (true);
		}
	}
	

	
	// Update is called once per frame
	void Update ()
	{

	}
}
