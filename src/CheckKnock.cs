using System.Collections;using System.Collections.Generic;using UnityEngine;using UnityEngine.UI;public class CheckKnock : MonoBehaviour {

	public Text knock;
	int crossed;


	int racers;
	private int winorretry;
	GameObject[] AICars;
	public GameObject WinorFail;
	public Sprite failed;
	public Text WFText;
	// Use this for initialization
	void Start () {
		// Vehicle-tagged objects are looked up again every frame, since eliminated rivals are
		// deactivated and then no longer found.
		AICars = GameObject.FindGameObjectsWithTag ("Vehicle");


	}

	// Update is called once per frame
	void Update () {
		AICars = GameObject.FindGameObjectsWithTag ("Vehicle");
		// racers is one more than the rivals still active; with five rivals and the player it is 6,
		// so the trigger acts on each sixth crossing.
		racers = AICars.Length+1;
	}

	void func(){
		

				// The scene load is requested before the flag is saved; this runs three seconds
				// after the player is the one to cross last.
				Application.LoadLevel ("PlayScreen1");
		PlayerPrefs.SetInt ("winning", 1);
			
	}

	void OnTriggerEnter(Collider other){
		// Only rival or player cars count; anything else passing the trigger is ignored.
		if (other.gameObject.tag == "Vehicle" || other.gameObject.tag == "Player") {
			crossed++;
			// The car whose crossing makes crossed equal racers is the one eliminated; crossed then
			// resets so the next round counts from zero.
			if (crossed == racers) {
				knock.text = crossed + " One ";
				if (other.gameObject.tag == "Vehicle") {

					// A rival eliminated this way disappears, so the next frame's count shrinks
					// racers by one.
					other.gameObject.SetActive (false);
				} else if (other.gameObject.tag == "Player") {
					// If the player is the car taken out, the player's place is crossed, the cars
					// still in this round, and the last car left has won; the result panel shows
					// the place and the scene changes after a delay.
					PlayerPrefs.SetInt ("PlayerPos", crossed);
					winorretry = crossed == 1 ? 1 : 0;
					PlayerPrefs.SetInt ("winorretry", winorretry);
					WinorFail.SetActive (true);
					WFText.text = PlayerPrefs.GetInt ("PlayerPos") + "  Position";
					Invoke ("func", 3);

				}

				crossed = 0;
			}
		}
	}
}
