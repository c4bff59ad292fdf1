/*
 * Covers a level's life cycle through manage and GamePoint: setup by level number, and the
 * instruction screen handing over to play. It also covers the countdown clock and its stars, the
 * ways to fail, and winning, which saves stars and the next level in PlayerPrefs. Tests open
 * levels through Play, step time with Host.Run and Stay, and read saved keys such as LevelNumber
 * and the per-level star keys. Levels 11 and 12 depend on the saved spcllvl flag, and progress
 * stops at 22.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void LevelSetupArmsTheLevelAndTheInstructionsHandOverToThePlayer()
	{
		Level(2);
		manage m = Get<manage>();
		Assert.True(m.instructions[1].activeSelf);
		Assert.True(m.levels[1].activeSelf);
		Assert.False(m.levels[0].activeSelf);
		Assert.True(m.prado1.activeSelf);
		// Level 2 places prado1 at local z -402 facing 269 degrees and starts one of the intro
		// camera animations.
		Assert.Equal(-402f, m.prado1.transform.localPosition.z);
		Assert.Equal(269f, m.prado1.transform.localEulerAngles.y, 3);
		Assert.True(m.anicam[9].activeSelf);
		Assert.Equal(RCC_Settings.BehaviorType.Default, RCC_Settings.Instance.behaviorType);
		Assert.False(m.rcc.activeSelf);
		m.camstnl();
		Assert.True(m.rcc.activeSelf);
		Assert.True(m.rccmain.enabled);
		m.stop();
		// stop pauses by setting timeScale to 0.0001 rather than 0. instremove then restores 1,
		// starts the clock and hands the camera animators back.
		Assert.Equal(0.0001f, Time.timeScale);
		m.anicam[0].GetComponent<Animator>().enabled = false;
		m.instremove();
		Assert.False(m.instructions[1].activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(m.tim);
		Assert.True(m.anicam[0].GetComponent<Animator>().enabled);
		Assert.False(m.rccmain.enabled);
	}

	[Fact]
	public void StickLevelsDriveOnFootWithRacingBehaviour()
	{
		Level(16);
		manage m = Get<manage>();
		Assert.True(m.thirperson.activeSelf);
		Assert.Equal(RCC_Settings.BehaviorType.Racing, RCC_Settings.Instance.behaviorType);
		Assert.Equal(118.3f, m.gate.transform.localEulerAngles.y, 3);
		m.rcc.SetActive(true);
		m.mobile.enabled = false;
		m.instremove();
		// On stick levels, instremove replaces the vehicle rig with the on-foot stick controls.
		Assert.False(m.rcc.activeSelf);
		Assert.True(m.mobilestick.activeSelf);
		Assert.True(m.mobile.enabled);
	}

	[Fact]
	public void LevelElevenTakesTheRockLayoutOnlyWhenSpecial()
	{
		PlayerPrefs.SetInt("spcllvl", 11);
		Level(11);
		manage m = Get<manage>();
		// With spcllvl at 11, level 11 uses layout 20 and instruction 12, and ending the
		// instructions turns the vehicle rig on, which level 3 does not do.
		Assert.True(m.levels[20].activeSelf);
		Assert.True(m.instructions[12].activeSelf);
		Assert.False(m.instructions[0].activeSelf);
		m.instremove();
		Assert.True(m.rcc.activeSelf);
		Level(3);
		Get<manage>().instremove();
		Assert.False(Get<manage>().rcc.activeSelf);

		PlayerPrefs.SetInt("spcllvl", 0);
		Level(11);
		Assert.False(Get<manage>().levels[20].activeSelf);
		Assert.True(Get<manage>().levels[0].activeSelf);
	}

	[Theory]
	[InlineData(3, "cranecontrrol")]
	[InlineData(9, "cranecontrrol2")]
	[InlineData(5, "brdgebtns")]
	public void ControlsOfTheLevelTurnOn(int level, string controls)
	{
		Level(level);
		manage m = Get<manage>();
		m.camstnl();
		// Reads the manage field named in the data, so each name must match a public GameObject
		// field.
		Assert.True(((GameObject)typeof(manage).GetField(controls).GetValue(m)).activeSelf);
	}

	[Fact]
	public void ClockCountsDownHidesStarsAndFailsAtZero()
	{
		GamePoint p = Level(1);
		Assert.Equal("05:00", p.timing.text);
		Assert.Contains("admob banner Banner TOP_RIGHT defaultBanner", AdLog.Calls);
		Host.Run(10f);
		// The clock does not run until the instructions are removed.
		Assert.Equal("05:00", p.timing.text);
		Get<manage>().instremove();
		Host.Run(125.7f);
		// From 300 seconds, 125.7 s of play leave 174.3, shown as 02:54.
		Assert.Equal("02:54", p.timing.text);
		Host.Run(145f);
		// At 29.3 s left the third star is gone, and at 14.3 s left the second is too. The level
		// fails once the clock passes zero.
		Assert.False(p.star3.enabled);
		Assert.True(p.star2.enabled);
		Host.Run(15f);
		Assert.False(p.star2.enabled);
		Assert.False(p.EndCanvas.enabled);
		Host.Run(14.4f);
		Assert.True(p.EndCanvas.enabled);
		Host.Run(2f);
		// Two seconds after failing, the banner has been requested exactly once and the retry
		// screen shows. Sound is also muted, with SoundOnOff saved as 1.
		Assert.Single(AdLog.Calls, call => call == "admob banner MediumRectangle TOP_LEFT defaultBanner");
		Assert.True(p.imageFailed.activeSelf);
		Assert.True(p.tryBtn.activeSelf);
		Assert.False(p.nextBtn.activeSelf);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
	}

	[Fact]
	public void ClockLengthFollowsTheLevel()
	{
		GamePoint p = Level(5);
		Assert.Equal("08:00", p.timing.text);
		Assert.False(p.newrock1.activeSelf);
		p = Level(19);
		Assert.Equal("05:00", p.timing.text);
		Assert.True(p.newrock1.activeSelf);
	}

	[Fact]
	public void LevelsPastTwentyDoNotFailWhenTheClockRunsOut()
	{
		GamePoint p = Level(27);
		// Level 27's clock starts at 00:00, yet one second of play does not fail it.
		Assert.Equal("00:00", p.timing.text);
		Get<manage>().instremove();
		Host.Run(1f);
		Assert.False(p.EndCanvas.enabled);
	}

	[Fact]
	public void TheFourthHitFailsTwoSecondsLater()
	{
		GamePoint p = Level(3);
		Collision hit = new Collision(new GameObject("rock") { tag = "Object" });
		for (int i = 0; i < 3; i++)
		{
			Send(p, "OnCollisionEnter", hit);
		}
		// Three hits are tolerated; the fourth fails the level between 1.9 and 2.1 s later.
		Host.Run(3f);
		Assert.False(p.EndCanvas.enabled);
		Send(p, "OnCollisionEnter", hit);
		Host.Run(1.9f);
		Assert.False(p.EndCanvas.enabled);
		Host.Run(0.2f);
		Assert.True(p.EndCanvas.enabled);
	}

	[Fact]
	public void FallingOffTheSiteFailsAfterTheirDelays()
	{
		GamePoint p = Level(3);
		// Hitting a gameend object fails the level about a second later. The blocks leaving
		// scndlevelsc fail it about four seconds later, and the machine leaving CRANLVL fails it
		// at once.
		Send(p, "OnCollisionEnter", new Collision(new GameObject("edge") { tag = "gameend" }));
		Host.Run(0.9f);
		Assert.False(p.EndCanvas.enabled);
		Host.Run(0.2f);
		Assert.True(p.EndCanvas.enabled);

		p = Level(3);
		Send(Get<scndlevelsc>(), "OnTriggerExit", Zone("blocks"));
		Host.Run(3.9f);
		Assert.False(p.EndCanvas.enabled);
		Host.Run(0.2f);
		Assert.True(p.EndCanvas.enabled);

		p = Level(3);
		Send(Get<CRANLVL>(), "OnTriggerExit", Zone("machine"));
		Assert.True(p.EndCanvas.enabled);
	}

	[Fact]
	public void WinningRatesTheLevelMovesOnAndShowsTheWinScreen()
	{
		GamePoint p = Level(7);
		p.rcccann.SetActive(true);
		p.EndCanWin();
		// No time had run, so the full clock earns three stars.
		Assert.Equal(3, PlayerPrefs.GetInt("L7Star"));
		Assert.Equal(8, PlayerPrefs.GetInt("LevelNumber"));
		Assert.True(p.EndCanvas.enabled);
		Assert.True(p.imageComplete.activeSelf);
		Assert.True(p.nextBtn.activeSelf);
		Assert.False(p.tryBtn.activeSelf);
		Assert.False(p.rcccann.activeSelf);
		Assert.Equal(0f, AudioListener.volume);
	}

	[Theory]
	[InlineData(255f, 3)]
	[InlineData(280f, 2)]
	[InlineData(290f, 1)]
	public void StarsFollowTheTimeLeft(float played, int stars)
	{
		GamePoint p = Level(2);
		Get<manage>().instremove();
		// Playing longer before winning earns fewer stars: 255 s gives 3, 280 s gives 2 and 290 s
		// gives 1.
		Host.Run(played);
		p.EndCanWin();
		Assert.Equal(stars, PlayerPrefs.GetInt("L2Star"));
	}

	[Fact]
	public void LevelElevenSkipsTwelveUnlessSpecial()
	{
		Level(10).EndCanWin();
		Assert.Equal(11, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(0, PlayerPrefs.GetInt("spcllvl"));
		// Without the special flag, winning level 11 saves its stars under L12Star and unlocks 13.
		// With spcllvl at 11 it unlocks 12 and leaves L12Star unset, and winning 12 then saves
		// L13Star.
		Level(11).EndCanWin();
		Assert.Equal(3, PlayerPrefs.GetInt("L12Star"));
		Assert.Equal(13, PlayerPrefs.GetInt("LevelNumber"));

		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("spcllvl", 11);
		Level(11).EndCanWin();
		Assert.Equal(12, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(0, PlayerPrefs.GetInt("L12Star"));
		Level(12).EndCanWin();
		Assert.Equal(3, PlayerPrefs.GetInt("L13Star"));
	}

	[Fact]
	public void ProgressStopsAtTwentyTwoAndReturnsToTheMenu()
	{
		GamePoint p = Level(21);
		p.EndCanWin();
		Assert.Equal(22, PlayerPrefs.GetInt("LevelNumber"));
		Assert.True(p.EndCanvas.enabled);
		// The menu loads between 1.9 and 2.1 s after winning level 21. Winning level 22 saves
		// L23Star, but LevelNumber stays 22.
		Host.Run(1.9f);
		Assert.Equal(Game, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(Menu, Application.loadedLevel);
		Level(22).EndCanWin();
		Assert.Equal(22, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(3, PlayerPrefs.GetInt("L23Star"));
	}

	[Fact]
	public void WinningWithNoLivesLeftFailsInstead()
	{
		GamePoint p = Level(6);
		Collision hit = new Collision(new GameObject("rock") { tag = "Object" });
		for (int i = 0; i < 4; i++)
		{
			Send(p, "OnCollisionEnter", hit);
		}
		// After the fourth hit, a win neither saves progress nor shows the end screen; the pending
		// failure shows within 2.1 s.
		p.EndCanWin();
		Assert.Equal(6, PlayerPrefs.GetInt("LevelNumber"));
		Assert.False(p.EndCanvas.enabled);
		Host.Run(2.1f);
		Assert.True(p.imageFailed.activeSelf);
	}

	[Fact]
	public void ParkingInTheEndZoneWinsTheTruckLevel()
	{
		PlayerPrefs.SetInt("LevelNumber", 19);
		Open(Game);
		game g = Get<game>();
		g.RccCanvas.enabled = true;
		Send(g, "OnTriggerEnter", Zone("parkingtag"));
		Assert.False(g.RccCanvas.enabled);
		Assert.True(g.EndCanvas.enabled);
		Assert.True(g.imageComplete.activeSelf);
		Assert.Equal(0.0001f, Time.timeScale);
		Assert.Equal(20, PlayerPrefs.GetInt("LevelNumber"));
		// Parking a second time does not advance LevelNumber again.
		Send(g, "OnTriggerEnter", Zone("parkingtag"));
		Assert.Equal(20, PlayerPrefs.GetInt("LevelNumber"));
	}

	[Fact]
	public void EndingScreenShowsTheSavedOutcome()
	{
		PlayerPrefs.SetInt("winorretry", 0);
		Level(1);
		EndingScreen end = Get<EndingScreen>();
		Assert.True(end.imageFailed.activeSelf);
		Assert.False(end.nextBtn.activeSelf);
	}

	[Fact]
	public void StayingParkedInTheEndZoneWins()
	{
		GamePoint p = Level(1);
		Get<manage>().instremove();
		RCC_CarControllerV3 car = p.GetComponent<RCC_CarControllerV3>();
		Collider end = GameObject.Find("EndBox").GetComponent<Collider>();
		car.speed = 5f;
		// Entering the end zone at speed 5 shows the too-fast message for about two seconds.
		Send(p, "OnTriggerEnter", end);
		Assert.True(p.badMoveTxt.activeSelf);
		Host.Run(2.02f);
		Assert.False(p.badMoveTxt.activeSelf);
		car.speed = 0.5f;
		Stay(p, end, 4.4f);
		Assert.True(p.parkingloading.activeSelf);
		// The parking slider fills over five seconds: 4.4 s at speed 0.5 gives 4.4 / 5 = 0.88. A
		// further 0.2 s completes it, and the win follows.
		Assert.Equal(0.88f, p.sli.mainSlider.value, 2);
		Assert.False(p.EndCanvas.enabled);
		Stay(p, end, 0.2f);
		Host.Run(0.2f);
		Assert.True(p.EndCanvas.enabled);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
	}

	[Fact]
	public void LeavingAZoneResetsTheStay()
	{
		GamePoint p = Level(1);
		Collider zone = Zone("lvl1");
		Stay(p, zone, 4f);
		// Leaving the zone clears the timer flag, the slider and the loading display.
		Send(p, "OnTriggerExit", zone);
		Host.Frame();
		Assert.False(p.TimerBool);
		Assert.Equal(0f, p.sli.mainSlider.value);
		Assert.False(p.parkingloading.activeSelf);
		Stay(p, zone, 4f);
		Assert.False(p.ridbtn[0].activeSelf);
		p.GetComponent<RCC_CarControllerV3>().speed = 3f;
		// Moving at speed 3 neither adds to nor clears the count. 4 s alone did not show the
		// button and 1.1 s is shorter still, yet 4 + 1.1 s stationary does.
		Stay(p, zone, 2f);
		Assert.False(p.ridbtn[0].activeSelf);
		p.GetComponent<RCC_CarControllerV3>().speed = 0f;
		Stay(p, zone, 1.1f);
		Assert.True(p.ridbtn[0].activeSelf);
	}

	[Fact]
	public void RoadLevelZonesHandOverToTheRollerThenTheTractorThenWin()
	{
		GamePoint p = Level(21);
		p.machine.SetActive(true);
		Collider first = Zone("18lvl1");
		// Each road zone takes just over five seconds. The first hands the machine over to the
		// roller, the second hands the roller over to the tractor, and the third wins within a
		// second.
		Stay(p, first, 5.1f);
		Assert.True(p.roller.activeSelf);
		Assert.True(p.lvl18cubes[1].activeSelf);
		Assert.True(p.dvlvl18[1].activeSelf);
		Assert.False(p.machine.activeSelf);
		Assert.False(first.gameObject.activeSelf);
		Assert.False(p.gameObject.activeSelf);

		p = Level(21);
		p.roller.SetActive(true);
		Stay(p, Zone("18lvl2"), 5.1f);
		Assert.True(p.tractor.activeSelf);
		Assert.False(p.roller.activeSelf);
		Assert.True(p.dvlvl18[2].activeSelf);

		p = Level(21);
		Stay(p, Zone("18lvl3"), 5.1f);
		Assert.False(p.EndCanvas.enabled);
		Host.Run(1f);
		Assert.True(p.EndCanvas.enabled);
	}

	[Fact]
	public void CranePickupOffersTheCraneOnce()
	{
		GamePoint p = Level(9);
		Collider pickup = Zone("crane");
		// The crane pickup hides its own zone, so the crane is offered once.
		Send(p, "OnTriggerStay", pickup);
		Assert.True(p.cranebtn.activeSelf);
		Assert.False(pickup.gameObject.activeSelf);
	}
}
