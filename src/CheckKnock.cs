using System.Collections;using System.Collections.Generic;using UnityEngine;using UnityEngine.UI;public class CheckKnock : MonoBehaviour {

	public Text knock;
	int i;


	int j;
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
		// j is one more than the rivals still active; with five rivals and the player, j is 6, so
		// the trigger acts on each sixth crossing.
		j = AICars.Length+1;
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
			i++;
			// The car whose crossing makes i equal j is the one eliminated; i then resets so the
			// next round counts from zero.
			if (i == j) {
				knock.text = i + " One ";
				if (other.gameObject.tag == "Vehicle") {

					// A rival eliminated this way disappears, so the next frame's count shrinks j
					// by one.
					other.gameObject.SetActive (false);
				} else if (other.gameObject.tag == "Player") {
					// If the player is the car taken out, the player's place is i, the cars still
					// in this round, and the last car left has won; the result panel shows the
					// place and the scene changes after a delay.
					PlayerPrefs.SetInt ("PlayerPos", i);
					winorretry = i == 1 ? 1 : 0;
					PlayerPrefs.SetInt ("winorretry", winorretry);
					WinorFail.SetActive (true);
					WFText.text = PlayerPrefs.GetInt ("PlayerPos") + "  Position";
					Invoke ("func", 3);

				}

				i = 0;
			}
		}
	}
}
