// Stand-in for Unity Ads (UnityEngine.Advertisements): calls are recorded in AdLog; a rewarded ad
// shown while a test has marked one ready reports Finished, otherwise Failed.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool IsReady()
		{
			return AdLog.UnityAdsReady;
		}

		public static void Show()
		{
			AdLog.Calls.Add("unityads show");
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			AdLog.Calls.Add("unityads show " + placementId);
			showOptions.resultCallback(AdLog.UnityAdsReady ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
