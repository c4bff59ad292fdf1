// Stand-in record for the ad networks: no ad is ever ready and nothing is shown; every call the
// game makes is written here, and only a test's own call marks an ad ready.
using System.Collections.Generic;

public static class AdLog
{
	public static readonly List<string> Calls = new List<string>();
	public static bool AdmobReady;
	public static bool HeyzapReady;
	public static bool UnityAdsReady;

	internal static void Clear()
	{
		Calls.Clear();
		AdmobReady = false;
		HeyzapReady = false;
		UnityAdsReady = false;
	}
}
