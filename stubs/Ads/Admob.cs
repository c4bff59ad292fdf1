// Stand-in for the AdMob plug-in (admob): banners and interstitials are recorded in AdLog, never
// shown.
namespace admob
{
	public enum AdSize
	{
		Banner,
		MediumRectangle
	}

	public enum AdPosition
	{
		TOP_LEFT,
		TOP_RIGHT
	}

	public class Admob
	{
		static readonly Admob instance = new Admob();

		public static Admob Instance()
		{
			return instance;
		}

		public void removeBanner(string name)
		{
			AdLog.Calls.Add("admob removeBanner " + name);
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name)
		{
			AdLog.Calls.Add("admob banner " + size + " " + position + " " + name);
		}

		public bool isInterstitialReady()
		{
			return AdLog.AdmobReady;
		}

		public void showInterstitial()
		{
			AdLog.Calls.Add("admob showInterstitial");
		}

		public void loadInterstitial()
		{
			AdLog.Calls.Add("admob loadInterstitial");
		}
	}
}
