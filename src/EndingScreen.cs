/*
 * Sets up the result screen from the stored "winorretry" flag that CheckKnock writes. A value of 0
 * shows the try button and the failed image, and 1 shows the next button and the complete image.
 * Any other value leaves the scene's defaults.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndingScreen : MonoBehaviour {
	public GameObject tryBtn;
	public GameObject nextBtn;
	public GameObject imageFailed;
	public GameObject imageComplete;
	public GameObject loadImage;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("winorretry") == 0) {
			tryBtn.SetActive (true);
			nextBtn.SetActive (false);
			imageFailed.SetActive (true);
			imageComplete.SetActive (false);
		} else if(PlayerPrefs.GetInt ("winorretry") == 1) {
			tryBtn.SetActive (false);
			nextBtn.SetActive (true);
			imageFailed.SetActive (false);
			imageComplete.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
