using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
		// Quit only if the StartApp wrapper did not consume the Back release.
		if(Input.GetKeyUp(KeyCode.Escape) && StartAppWrapper.onBackPressed(gameObject.name)==false){
			exit();
		}
	}
	
	void exit(){
		Application.Quit();
	}
}
