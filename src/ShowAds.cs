/*
 * Shows a StartApp splash at start and an ad on request, both skipped when PlayerPrefs ADSUNLOCK
 * is nonzero.
 */
using UnityEngine;
using StartApp;

public class ShowAds : MonoBehaviour {
	
	void Start () {
		if (PlayerPrefs.GetInt("ADSUNLOCK") == 0) {
			if(!PauseSetting.AdmobSplash){
			StartAppWrapper.showSplash ();
		}
	}
	}
	
	void Update () {
	}
	
	public void StartApp()
	{
		if (PlayerPrefs.GetInt("ADSUNLOCK") == 0) {
			StartAppWrapper.showAd();	
			StartAppWrapper.loadAd();
		}
	}
}
