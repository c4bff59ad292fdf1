/*
 * Shows exactly one of two objects according to the saved level number: on odd levels from 1 to 19
 * pick is shown and drop is hidden, and on even levels from 2 to 20 it is the reverse. The choice
 * is made once in Awake, before any Start in the scene runs, and nothing here changes it
 * afterwards.
 */
using UnityEngine;

public class box : MonoBehaviour {

	public GameObject pick;
	public GameObject drop;

	/// <summary>
	/// Reads "LevelNumber" again for every comparison. PlayerPrefs.GetInt returns 0 when the key
	/// was never saved, and 0, a negative value or any value above 20 matches no branch, so both
	/// objects keep the active state they were given in the scene.
	/// </summary>
	void Awake ()
	{
		print ("LevelNumber " + PlayerPrefs.GetInt ("LevelNumber"));

		// Example: a saved value of 7 fails six comparisons and matches the seventh, which
		// activates pick and deactivates drop.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			pick.SetActive (true);
			drop.SetActive (false);
		} 

		else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 

		else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			pick.SetActive (true);
			drop.SetActive (false);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
			pick.SetActive (true);
			drop.SetActive (false);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			pick.SetActive (true);
			drop.SetActive (false);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			pick.SetActive (true);
			drop.SetActive (false);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			pick.SetActive (true);
			drop.SetActive (false);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			pick.SetActive (true);
			drop.SetActive (false);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
			pick.SetActive (true);
			drop.SetActive (false);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 17) {
			pick.SetActive (true);
			drop.SetActive (false);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 19) {
			pick.SetActive (true);
			drop.SetActive (false);

		} 

		else if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
			pick.SetActive (false);
			drop.SetActive (true);

		} 

	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
