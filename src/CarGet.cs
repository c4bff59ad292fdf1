using UnityEngine;
using UnityEngine.UI;

public class CarGet : MonoBehaviour {
	/// <summary>
	/// The five player cars. Awake activates exactly one of them when BusNumber is 0 to 4, and
	/// moves all five to the same spawn pose so that whichever is active starts there.
	/// </summary>
	public GameObject Jafreerson;
	public GameObject Smithcoupe;
	public GameObject Shubert;
	public GameObject Mercedes;
	public GameObject Lassiter;

	/// <summary>
	/// Rival cars. Each track gives each rival its own spawn point near the player's, all facing
	/// the same yaw as the player.
	/// </summary>
	public GameObject JafreersonAI;
	public GameObject SmithcoupeAI;
	public GameObject ShubertAI;
	public GameObject MercedesAI;
	public GameObject LassiterAI;

	/// <summary>
	/// One waypoint set per track; Awake keeps active only the one whose number matches
	/// TrackNumber.
	/// </summary>
	public GameObject WayPoint1;
	public GameObject WayPoint2;
	public GameObject WayPoint3;

	/// <summary>
	/// Turned on in Start for levels 4 to 6 only.
	/// </summary>
	public GameObject knockout;

	/// <summary>
	/// Its Animator receives the bools R1, R2 and R3, and exactly one of them is set true for each
	/// handled track.
	/// </summary>
	public GameObject RccCamera;

	/// <summary>
	/// Hidden together by startLine, 25 seconds after Start.
	/// </summary>
	public GameObject StartLine1;
	public GameObject StartLine2;
	public GameObject StartLine3;
	/// <summary>
	/// Hidden in Start for levels 4 to 9, so only levels outside that range keep their end lines.
	/// </summary>
	public GameObject EndLine1;
	public GameObject EndLine2;
	public GameObject EndLine3;




	


	void  Awake (){

		// Each value from 0 to 4 activates a different single car. PlayerPrefs.GetInt returns 0
		// for a missing key, so a player who never chose a car gets the value-0 car.
		if (PlayerPrefs.GetInt ("BusNumber") == 0) {
			Jafreerson.SetActive (false);
			Smithcoupe.SetActive (false);
			Shubert.SetActive (false);
			Mercedes.SetActive (true);
			Lassiter.SetActive (false);

		} else if (PlayerPrefs.GetInt ("BusNumber") == 1) {
			Jafreerson.SetActive (false);
			Smithcoupe.SetActive (false);
			Shubert.SetActive (true);
			Mercedes.SetActive (false);
			Lassiter.SetActive (false);

		} else if (PlayerPrefs.GetInt ("BusNumber") == 2) {
			Jafreerson.SetActive (true);
			Smithcoupe.SetActive (false);
			Shubert.SetActive (false);
			Mercedes.SetActive (false);
			Lassiter.SetActive (false);

		} else if (PlayerPrefs.GetInt ("BusNumber") == 3) {
			Jafreerson.SetActive (false);
			Smithcoupe.SetActive (false);
			Shubert.SetActive (false);
			Mercedes.SetActive (false);
			Lassiter.SetActive (true);

		} else if (PlayerPrefs.GetInt ("BusNumber") == 4) {
			Jafreerson.SetActive (false);
			Smithcoupe.SetActive (true);
			Shubert.SetActive (false);
			Mercedes.SetActive (false);
			Lassiter.SetActive (false);

		}



		// Example: TrackNumber 2 sets R2 true and the others false, and activates only WayPoint2.
		// It puts every player car at (480, 0.2, 740) with yaw 262 and each rival at a nearby
		// point with the same yaw. A TrackNumber of 0 or a missing key matches no branch, so no
		// car is moved.
		if (PlayerPrefs.GetInt ("TrackNumber") == 1) {
			RccCamera.GetComponent<Animator> ().SetBool ("R1", true);
			RccCamera.GetComponent<Animator> ().SetBool ("R2", false);
			RccCamera.GetComponent<Animator> ().SetBool ("R3", false);

			WayPoint1.SetActive (true);
			WayPoint2.SetActive (false);
			WayPoint3.SetActive (false);

			// Inactive player cars are moved too, which keeps the pose right whichever car
			// BusNumber made active.
			Jafreerson.transform.position = new Vector3 (540f, 0.2f, 545f);
			Jafreerson.transform.localEulerAngles = new Vector3 (0,275f,0);

			Smithcoupe.transform.position = new Vector3 (540f, 0.2f, 545f);
			Smithcoupe.transform.localEulerAngles = new Vector3 (0,275f,0);

			Shubert.transform.position = new Vector3 (540f, 0.2f, 545f);
			Shubert.transform.localEulerAngles = new Vector3 (0,275f,0);

			Mercedes.transform.position = new Vector3 (540f, 0.2f, 545f);
			Mercedes.transform.localEulerAngles = new Vector3 (0,275f,0);

			Lassiter.transform.position = new Vector3 (540f, 0.2f, 545f);
			Lassiter.transform.localEulerAngles = new Vector3 (0,275f,0);

			// Each rival gets a distinct point a few units from the player's; on track 1 they lie
			// between x 520 and 538 and z 538 and 546.
			JafreersonAI.transform.position = new Vector3 (520f, 0.2f, 546f);
			JafreersonAI.transform.localEulerAngles = new Vector3 (0,275f,0);

			SmithcoupeAI.transform.position = new Vector3 (530f, 0.2f, 540f);
			SmithcoupeAI.transform.localEulerAngles = new Vector3 (0,275f,0);

			ShubertAI.transform.position = new Vector3 (538f, 0.2f, 538f);
			ShubertAI.transform.localEulerAngles = new Vector3 (0,275f,0);

			MercedesAI.transform.position = new Vector3 (520f, 0.2f, 542f);
			MercedesAI.transform.localEulerAngles = new Vector3 (0,275f,0);

			LassiterAI.transform.position = new Vector3 (530f, 0.2f, 545f);
			LassiterAI.transform.localEulerAngles = new Vector3 (0,275f,0);



		} 


	
	//track 2

		else if (PlayerPrefs.GetInt ("TrackNumber") == 2) {
			RccCamera.GetComponent<Animator> ().SetBool ("R1", false);
			RccCamera.GetComponent<Animator> ().SetBool ("R2", true);
			RccCamera.GetComponent<Animator> ().SetBool ("R3", false);

			WayPoint1.SetActive (false);
			WayPoint2.SetActive (true);
			WayPoint3.SetActive (false);
			Jafreerson.transform.position = new Vector3 (480f, 0.2f, 740f);
			Jafreerson.transform.localEulerAngles = new Vector3 (0,262f,0);

			Smithcoupe.transform.position = new Vector3 (480f, 0.2f, 740f);
			Smithcoupe.transform.localEulerAngles = new Vector3 (0,262f,0);

			Shubert.transform.position = new Vector3 (480f, 0.2f, 740f);
			Shubert.transform.localEulerAngles = new Vector3 (0,262f,0);

			Mercedes.transform.position = new Vector3 (480f, 0.2f, 740f);
			Mercedes.transform.localEulerAngles = new Vector3 (0,262f,0);

			Lassiter.transform.position = new Vector3 (480f, 0.2f, 740f);
			Lassiter.transform.localEulerAngles = new Vector3 (0,262f,0);

			JafreersonAI.transform.position = new Vector3 (465f, 0.2f, 737f);
			JafreersonAI.transform.localEulerAngles = new Vector3 (0,262f,0);

			SmithcoupeAI.transform.position = new Vector3 (472f, 0.2f, 732f);
			SmithcoupeAI.transform.localEulerAngles = new Vector3 (0,262f,0);

			ShubertAI.transform.position = new Vector3 (480f, 0.2f, 735f);
			ShubertAI.transform.localEulerAngles = new Vector3 (0,262f,0);

			MercedesAI.transform.position = new Vector3 (460f, 0.2f, 731f);
			MercedesAI.transform.localEulerAngles = new Vector3 (0,262f,0);

			LassiterAI.transform.position = new Vector3 (472f, 0.2f, 738f);
			LassiterAI.transform.localEulerAngles = new Vector3 (0,262f,0);



		}


	//track 3
		else if (PlayerPrefs.GetInt ("TrackNumber") == 3) {
			RccCamera.GetComponent<Animator> ().SetBool ("R1", false);
			RccCamera.GetComponent<Animator> ().SetBool ("R2", false);
			RccCamera.GetComponent<Animator> ().SetBool ("R3", true);
			WayPoint1.SetActive (false);
			WayPoint2.SetActive (false);
			WayPoint3.SetActive (true);
			// Track 3 uses a height of 0.5 instead of 0.2 and faces every car at yaw 180.
			Jafreerson.transform.position = new Vector3 (685f, 0.5f, 1090f);
			Jafreerson.transform.localEulerAngles = new Vector3 (0,180f,0);

			Smithcoupe.transform.position = new Vector3 (685f, 0.5f, 1090f);
			Smithcoupe.transform.localEulerAngles = new Vector3 (0,180f,0);

			Shubert.transform.position = new Vector3 (685f, 0.5f, 1090f);
			Shubert.transform.localEulerAngles = new Vector3 (0,180f,0);

			Mercedes.transform.position = new Vector3 (685f, 0.5f, 1090f);
			Mercedes.transform.localEulerAngles = new Vector3 (0,180f,0);

			Lassiter.transform.position = new Vector3 (685f, 0.5f, 1090f);
			Lassiter.transform.localEulerAngles = new Vector3 (0,180f,0);

			JafreersonAI.transform.position = new Vector3 (685f, 0.5f, 1070f);
			JafreersonAI.transform.localEulerAngles = new Vector3 (0,180f,0);

			SmithcoupeAI.transform.position = new Vector3 (690f, 0.5f, 1080f);
			SmithcoupeAI.transform.localEulerAngles = new Vector3 (0,180f,0);

			ShubertAI.transform.position = new Vector3 (691f, 0.5f, 1088f);
			ShubertAI.transform.localEulerAngles = new Vector3 (0,180f,0);

			MercedesAI.transform.position = new Vector3 (690f, 0.5f, 1070f);
			MercedesAI.transform.localEulerAngles = new Vector3 (0,180f,0);

			LassiterAI.transform.position = new Vector3 (685f, 0.5f, 1080f);
			LassiterAI.transform.localEulerAngles = new Vector3 (0,180f,0);

		}

		// Levels 10 to 12 each deactivate four of the five rivals, leaving a different single
		// rival on each level; other levels keep all five.
		if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			JafreersonAI.SetActive (false);
			SmithcoupeAI.SetActive (false);
			ShubertAI.SetActive (false);
			MercedesAI.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			JafreersonAI.SetActive (false);
			SmithcoupeAI.SetActive (false);
			ShubertAI.SetActive (false);
			LassiterAI.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			JafreersonAI.SetActive (false);
			ShubertAI.SetActive (false);
			MercedesAI.SetActive (false);
			LassiterAI.SetActive (false);
		}

	}






	void  Start (){

		// Levels 4 to 6 turn the knockout object on and hide all three end lines, while levels 7
		// to 9 only hide the end lines.
		if(PlayerPrefs.GetInt("LevelNumber")==4  || PlayerPrefs.GetInt("LevelNumber")==5  || PlayerPrefs.GetInt("LevelNumber")==6){
			knockout.SetActive(true);
			EndLine1.SetActive(false);
			EndLine2.SetActive(false);
			EndLine3.SetActive(false);

		}
		else if(PlayerPrefs.GetInt("LevelNumber")==7  || PlayerPrefs.GetInt("LevelNumber")==8 || PlayerPrefs.GetInt("LevelNumber")==9){
			EndLine1.SetActive(false);
			EndLine2.SetActive(false);
			EndLine3.SetActive(false);

		}

		// Invoke finds the method by its name string, so renaming startLine without changing this
		// string stops the call without any compile error.
		Invoke("startLine",25f);
		
	}

	/// <summary>
	/// Hides all three start lines at once whatever the track; it runs only through the Invoke in
	/// Start.
	/// </summary>
	void startLine(){
		StartLine1.SetActive(false);
		StartLine2.SetActive(false);
		StartLine3.SetActive(false);
	}



	void  Update (){

	}
}
