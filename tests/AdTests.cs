/*
 * Checks which ad network the game asks for at each screen by setting AdLog's per-network ready
 * flags and reading the requests recorded in AdLog.Calls. Each test opens a level or the menu
 * through the shared Play helpers, steps it with Host.Run and Host.Frame, and calls the ad entry
 * points of the fail, win and pause screens and the menu. The order pinned down is Heyzap, then
 * Unity Ads, then AdMob on the fail screen; Unity Ads, then AdMob, then StartApp on a win; and
 * Unity Ads, then Heyzap on pause. A saved ADSUNLOCK of 1 silences all of them except the menu's
 * StartApp load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests : Play
{
	[Fact]
	public void FinishedRewardedAdResumesTheFailedLevelAtTheCheckpoint()
	{
		GamePoint p = Level(4);
		Get<manage>().instremove();
		p.machine.SetActive(true);
		Collider checkpoint = Zone("reward");
		checkpoint.transform.position = new Vector3(12f, 1f, 40f);
		checkpoint.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		Send(p, "OnTriggerEnter", checkpoint);
		p.machine.transform.position = new Vector3(100f, 0f, 100f);
		Host.Run(60f);
		p.star3.enabled = false;
		p.EndCan();
		Time.timeScale = 0.5f;
		UnityAdsRewardedButton button = Get<UnityAdsRewardedButton>();
		button.ShowRewardedAd();
		// With Unity Ads not ready, the button does nothing and the fail screen stays up.
		Host.Frame();
		Assert.True(p.EndCanvas.enabled);

		// Once an ad is ready and completes, one frame later the reward flag is consumed and the
		// failure undone. Time scale, volume and the saved mute flag are restored. The clock
		// restarts from its full five minutes, not the roughly four left after 60 seconds of play.
		// The third star returns, and the vehicle goes back to the checkpoint's position and
		// heading.
		AdLog.UnityAdsReady = true;
		button.ShowRewardedAd();
		Host.Frame();
		Assert.False(UnityAdsRewardedButton.rewar);
		Assert.False(p.EndCanvas.enabled);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("SoundOnOff"));
		Assert.Equal("04:59", p.timing.text);
		Assert.True(p.star3.enabled);
		Assert.Equal(12f, p.machine.transform.position.x);
		Assert.Equal(40f, p.machine.transform.position.z);
		Assert.Equal(90f, p.machine.transform.eulerAngles.y);
		// After the reward, three hits still do not fail the level, the same count a fresh level
		// tolerates in LevelTests.
		Collision hit = new Collision(new GameObject("rock") { tag = "Object" });
		for (int i = 0; i < 3; i++)
		{
			Send(p, "OnCollisionEnter", hit);
		}
		Host.Run(3f);
		Assert.False(p.EndCanvas.enabled);
	}

	[Fact]
	public void RewardKeepsTheVehicleWhereItIsOnLevelsWithoutCheckpoints()
	{
		GamePoint p = Level(3);
		p.machine.SetActive(true);
		Send(p, "OnTriggerEnter", Zone("reward"));
		p.machine.transform.position = new Vector3(100f, 0f, 100f);
		// Sets the reward flag directly instead of going through the button; level 3 has no
		// checkpoint, so the vehicle stays at x = 100.
		UnityAdsRewardedButton.rewar = true;
		Host.Frame();
		Assert.Equal(100f, p.machine.transform.position.x);
	}

	[Fact]
	public void FailScreenShowsOneAdASceneFromTheFirstNetworkThatHasOne()
	{
		AdLog.HeyzapReady = true;
		AdLog.UnityAdsReady = true;
		GamePoint p = Level(3);
		p.EndCan();
		// The fail screen's ad waits about a second: none at 0.9 s, shown by 1.1 s. Heyzap is
		// chosen when both it and Unity Ads are ready.
		Host.Run(0.9f);
		Assert.DoesNotContain("heyzap show", AdLog.Calls);
		Host.Run(0.2f);
		Assert.Contains("admob banner MediumRectangle TOP_LEFT defaultBanner", AdLog.Calls);
		Assert.Contains("heyzap show", AdLog.Calls);
		Assert.DoesNotContain("unityads show", AdLog.Calls);
		AdLog.Calls.Clear();
		// A second fail screen in the same scene shows no further ad; only a newly opened level
		// brings one.
		p.EndCan();
		Host.Run(1.1f);
		Assert.DoesNotContain("heyzap show", AdLog.Calls);

		AdLog.HeyzapReady = false;
		Level(3).EndCan();
		Host.Run(1.1f);
		Assert.Contains("unityads show", AdLog.Calls);

		AdLog.UnityAdsReady = false;
		AdLog.AdmobReady = true;
		Level(3).EndCan();
		Host.Run(1.1f);
		Assert.Contains("admob showInterstitial", AdLog.Calls);
		// After showing the AdMob interstitial, the game loads the next one.
		Assert.Contains("admob loadInterstitial", AdLog.Calls);
	}

	[Fact]
	public void WinScreenTriesUnityAdsThenAdMobThenStartApp()
	{
		AdLog.UnityAdsReady = true;
		AdLog.AdmobReady = true;
		Level(3).EndCanWin();
		Host.Run(1.1f);
		Assert.Contains("unityads show", AdLog.Calls);
		Assert.DoesNotContain("admob showInterstitial", AdLog.Calls);

		AdLog.UnityAdsReady = false;
		Level(3).EndCanWin();
		Host.Run(1.1f);
		Assert.Contains("admob showInterstitial", AdLog.Calls);
		Assert.DoesNotContain("startapp showAd", AdLog.Calls);

		AdLog.AdmobReady = false;
		Level(3).EndCanWin();
		Host.Run(1.1f);
		Assert.Contains("startapp showAd", AdLog.Calls);
	}

	[Fact]
	public void PauseTriesUnityAdsThenHeyzap()
	{
		AdLog.UnityAdsReady = true;
		AdLog.HeyzapReady = true;
		Level(3);
		Get<PauseSetting>().pausead();
		Assert.Contains("unityads show", AdLog.Calls);
		Assert.DoesNotContain("heyzap show", AdLog.Calls);
		AdLog.UnityAdsReady = false;
		Get<PauseSetting>().pausead();
		Assert.Contains("heyzap show", AdLog.Calls);
	}

	[Fact]
	public void AdMobInterstitialOnTheWayOutSkipsTheMenuSplash()
	{
		AdLog.AdmobReady = true;
		Level(3);
		Get<PauseSetting>().MainMenu();
		Assert.Contains("admob showInterstitial", AdLog.Calls);
		Assert.True(PauseSetting.AdmobSplash);
		Open(Menu);
		Assert.DoesNotContain("startapp showSplash", AdLog.Calls);
	}

	[Fact]
	public void WithoutAnInterstitialTheMenuShowsStartAppsSplash()
	{
		Level(3);
		AdLog.Calls.Clear();
		Get<PauseSetting>().MainMenu();
		Assert.False(PauseSetting.AdmobSplash);
		Assert.Equal(new[] { "startapp init", "startapp showSplash" }, AdLog.Calls);
		Open(Menu);
		Assert.Equal(2, AdLog.Calls.Count(c => c == "startapp showSplash"));
		Get<ShowAds>().StartApp();
		Assert.Contains("startapp showAd", AdLog.Calls);
	}

	[Fact]
	public void BackKeyQuitsFromTheMenuWhenStartAppDoesNotTakeIt()
	{
		Open(Menu);
		Assert.Contains("startapp loadAd", AdLog.Calls);
		// Holding Escape does nothing; the quit comes on the frame the key is released, which
		// GetKeyUp reports.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.False(Host.QuitRequested);
		Host.Release(KeyCode.Escape);
		Host.Frame();
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void NoAdIsShownOnceAdsAreUnlocked()
	{
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		AdLog.AdmobReady = true;
		AdLog.UnityAdsReady = true;
		AdLog.HeyzapReady = true;
		GamePoint p = Level(3);
		p.EndCan();
		Host.Run(1.1f);
		Level(3).EndCanWin();
		Host.Run(1.1f);
		PauseSetting pause = Get<PauseSetting>();
		pause.pausead();
		pause.Resume();
		pause.Restart();
		pause.MainMenu();
		Open(Menu);
		Get<ShowAds>().StartApp();
		Assert.False(PauseSetting.AdmobSplash);
		// Only the StartApp ad load made on opening the menu remains; no banner, interstitial,
		// splash or show is requested.
		Assert.Equal(new[] { "startapp loadAd" }, AdLog.Calls);
	}
}
