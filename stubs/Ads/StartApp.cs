// Stand-in for the StartApp plug-in (StartApp): calls are recorded in AdLog, and no ad takes the
// Back key.
namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init()
		{
			AdLog.Calls.Add("startapp init");
		}

		public static void loadAd()
		{
			AdLog.Calls.Add("startapp loadAd");
		}

		public static void showAd()
		{
			AdLog.Calls.Add("startapp showAd");
		}

		public static void showSplash()
		{
			AdLog.Calls.Add("startapp showSplash");
		}

		public static bool onBackPressed(string gameObjectName)
		{
			return false;
		}
	}
}
