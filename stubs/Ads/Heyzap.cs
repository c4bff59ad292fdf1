// Stand-in for the Heyzap plug-in (Heyzap): calls are recorded in AdLog, never shown.
namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static bool IsAvailable()
		{
			return AdLog.HeyzapReady;
		}

		public static void fetch()
		{
			AdLog.Calls.Add("heyzap fetch");
		}

		public static void show()
		{
			AdLog.Calls.Add("heyzap show");
		}
	}
}
