/*
 * Checks the in-game pause menu, with every test starting from Level(3). It covers the pause
 * canvas, the ad calls recorded in AdLog, freezing and resuming time, the settings panel, the
 * saved sound toggle, and the buttons that leave for other scenes.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Play
{
	[Fact]
	public void PauseShowsItsAdThenFreezesAndResumeCarriesOn()
	{
		Level(3);
		PauseSetting pause = Get<PauseSetting>();
		// Pausing mutes the listener and plays the click straight away. Time still runs at 1 at
		// 0.62 seconds, after the medium rectangle ad has been requested, and only by 1.12 seconds
		// has the scale dropped to 0.000001.
		pause.pause();
		Assert.True(pause.pauseCanvas.enabled);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(pause.button.isPlaying);
		Host.Run(0.62f);
		Assert.Contains("admob banner MediumRectangle TOP_LEFT defaultBanner", AdLog.Calls);
		Assert.Equal(1f, Time.timeScale);
		Host.Run(0.5f);
		Assert.Equal(0.000001f, Time.timeScale);
		// Resume sets time back to 1 and swaps the pause canvas for RCCCanvas. Its last ad call
		// requests the small top-right banner.
		pause.Resume();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(pause.pauseCanvas.enabled);
		Assert.True(pause.RCCCanvas.enabled);
		Assert.Equal("admob banner Banner TOP_RIGHT defaultBanner", AdLog.Calls[AdLog.Calls.Count - 1]);

		// Escape during play opens the quit canvas and freezes time at 0.0000001, a different tiny
		// scale. NoBtn sets it back to 1.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(pause.QuitCanvas.enabled);
		Assert.Equal(0.0000001f, Time.timeScale);
		Host.Release(KeyCode.Escape);
		pause.NoBtn();
		Assert.False(pause.QuitCanvas.enabled);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseSettingsToggleTheSoundAndThePanel()
	{
		Level(3);
		PauseSetting pause = Get<PauseSetting>();
		Assert.True(pause.soundon.activeSelf);
		// Each call to setting flips the panel. settingback closes the panel and also sets the
		// time scale back to 1.
		pause.setting();
		Assert.True(pause.settin.activeSelf);
		pause.setting();
		Assert.False(pause.settin.activeSelf);
		pause.setting();
		Time.timeScale = 0.5f;
		pause.settingback();
		Assert.False(pause.settin.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		// Once the saved flag is 1, the volume goes back to 0 within a frame even when it is set
		// to 1, and a pause and resume round keeps it muted. Toggling again writes 0 and restores
		// volume 1.
		pause.ToggleSound();
		Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
		Assert.True(pause.soundoff.activeSelf);
		AudioListener.volume = 1f;
		Host.Frame();
		Assert.Equal(0f, AudioListener.volume);
		pause.pause();
		pause.Resume();
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
		Assert.Equal(0f, AudioListener.volume);
		pause.ToggleSound();
		Assert.Equal(0, PlayerPrefs.GetInt("SoundOnOff"));
		Assert.True(pause.soundon.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void PauseButtonsLeaveForTheirScenes()
	{
		// Restart reloads Game, so the GamePoint fetched afterwards is a different object.
		GamePoint first = Level(3);
		Get<PauseSetting>().Restart();
		Host.Frame();
		Assert.Equal(Game, Application.loadedLevel);
		Assert.NotSame(first, Get<GamePoint>());

		// NextButton needs two frames to reach Menu. There it opens the level canvas and lvlcanvas
		// and clears the static levelbool.
		Get<PauseSetting>().NextButton();
		Host.Frame();
		Host.Frame();
		Assert.Equal(Menu, Application.loadedLevel);
		Assert.True(Get<PlayScreen>().LevelCanvas.enabled);
		Assert.True(Get<PlayScreen>().lvlcanvas.activeSelf);
		Assert.False(PauseSetting.levelbool);

		Level(3);
		// MainMenu goes through the Loading scene, while YesBtn goes to Menu in two frames with
		// the level canvas closed.
		Get<PauseSetting>().MainMenu();
		Host.Frame();
		Assert.Equal(Loading, Application.loadedLevel);

		Level(3);
		Get<PauseSetting>().YesBtn();
		Host.Frame();
		Host.Frame();
		Assert.Equal(Menu, Application.loadedLevel);
		Assert.False(Get<PlayScreen>().LevelCanvas.enabled);
	}
}
