using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The end screen's rewarded-ad button. A rewarded video that plays to the end sets rewar, which
/// GamePoint reads on its next frame to resume the level.
/// </summary>
public class UnityAdsRewardedButton : MonoBehaviour {

	public static bool rewar;

	public void ShowRewardedAd ()
	{
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResult;
		Advertisement.Show ("rewardedVideo", options);
	}

	void HandleShowResult (ShowResult result)
	{
		// A skipped or failed video gives nothing.
		if (result == ShowResult.Finished) {
			rewar = true;
		}
	}
}
