/*
 * Drives the loading scene and the main menu scene through the Play base class. It checks timed
 * bar fills, canvas and panel switching, the saved sound and level preferences, and where the
 * level list scrolls to. Each test opens a scene with Open or Host.Load, advances simulated time
 * with Host.Run or Host.Frame, and then asserts on components fetched with Get. The menu scripts
 * read the preferences when the scene opens, so those values must be written before Open is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void LoadingScreenFillsItsBarsAndHandsOverToTheMenuAfterFiveSeconds()
	{
		// Time scale is set near zero first, so the next assertion proves that opening the loading
		// scene puts it back to 1.
		Time.timeScale = 0.0001f;
		Open(Loading);
		Assert.Equal(1f, Time.timeScale);
		// The run times add up: 0.98 + 2 + 1.98 = 4.96 seconds still shows Loading. The extra 0.04
		// seconds reaches 5.0 and switches to Menu.
		Host.Run(0.98f);
		Assert.Equal(0.2f, Get<mainmenuslider>().mainSlider.value, 2);
		// At 0.98 seconds the panel fill is already at 0.9 while the slider is only at 0.2, so the
		// two bars fill at different rates.
		Assert.Equal(0.9f, Get<imagfilling>().panelim.fillAmount, 2);
		Host.Run(2f);
		Assert.Equal(1f, Get<imagfilling>().panelim.fillAmount);
		Host.Run(1.98f);
		Assert.Equal(Loading, Application.loadedLevel);
		Host.Run(0.04f);
		Assert.Equal(Menu, Application.loadedLevel);
	}

	[Fact]
	public void MenuPanelFillsAFrameAtATimeWhileItsCanvasIsOn()
	{
		Open(Menu);
		imgflng2 panel = Get<imgflng2>();
		// Enabling poi starts the fill, which reaches 0.5 after 0.2 seconds. Disabling poi sets
		// the fill back to 0 within one frame.
		panel.poi.enabled = true;
		Host.Run(0.2f);
		Assert.Equal(0.5f, panel.panelim.fillAmount, 3);
		panel.poi.enabled = false;
		Host.Frame();
		Assert.Equal(0f, panel.panelim.fillAmount);
	}

	[Fact]
	public void MainMenuOpensItsCanvasesAndPromptsAndTogglesSound()
	{
		Open(Menu);
		PlayScreen menu = Get<PlayScreen>();
		Assert.True(menu.StartCanvas.enabled);
		Assert.False(menu.LevelCanvas.enabled);
		Assert.True(menu.soundon.activeSelf);
		menu.play();
		Assert.False(menu.StartCanvas.enabled);
		menu.TruckbackBtn();
		Assert.True(menu.StartCanvas.enabled);
		menu.seting();
		Assert.True(menu.SettingPanel.activeSelf);
		menu.setingback();
		Assert.False(menu.SettingPanel.activeSelf);

		// The saved flag is 1 for muted and 0 for sound on. The first toggle writes 1 and shows
		// the soundoff icon while the volume stays at 1. The second toggle writes 0 and plays the
		// click sound.
		menu.ToggleSound();
		Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
		Assert.True(menu.soundoff.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
		menu.ToggleSound();
		Assert.Equal(0, PlayerPrefs.GetInt("SoundOnOff"));
		Assert.True(menu.button.isPlaying);

		// The quit canvas appears only after a frame has run with Escape held, and it replaces the
		// start canvas.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(menu.QuitCanvas.enabled);
		Assert.False(menu.StartCanvas.enabled);
		Host.Release(KeyCode.Escape);
		menu.NoBtn();
		Assert.False(menu.QuitCanvas.enabled);
		Assert.True(menu.StartCanvas.enabled);
		menu.levelbackBtn();
		Assert.False(menu.LevelCanvas.enabled);
		// Rate and MoreGames each open one URL, which makes two. Only YesBtn requests quitting.
		menu.Rate();
		menu.MoreGames();
		Assert.Equal(2, Host.OpenedURLs.Count);
		Assert.False(Host.QuitRequested);
		menu.YesBtn();
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void MainMenuStartsMutedIconWhenSoundWasOff()
	{
		// A saved 1 means muted, so the menu opens showing the muted icon, yet it still sets the
		// listener volume back to 1.
		PlayerPrefs.SetInt("SoundOnOff", 1);
		AudioListener.volume = 0f;
		Open(Menu);
		Assert.True(Get<PlayScreen>().soundoff.activeSelf);
		Assert.False(Get<PlayScreen>().soundon.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void LevelSelectUnlocksReachedLevelsAndSavesTheChosenOne()
	{
		// Opening the menu copies LevelNumber 4 into lockNumb and clears winning. btn[i] is
		// interactable while i is at most lockNumb − 2: with 4, index 2 is open and index 3 shows
		// its lock.
		PlayerPrefs.SetInt("LevelNumber", 4);
		PlayerPrefs.SetInt("winning", 1);
		Open(Menu);
		LevelSetting levels = Get<LevelSetting>();
		Assert.Equal(4, PlayerPrefs.GetInt("lockNumb"));
		Assert.Equal(0, PlayerPrefs.GetInt("winning"));
		Assert.True(levels.btn[2].GetComponent<Button>().interactable);
		Assert.False(levels.loc[2].activeSelf);
		Assert.False(levels.btn[3].GetComponent<Button>().interactable);
		Assert.True(levels.loc[3].activeSelf);
		Assert.Equal("Mercedes", levels.carname.text);

		// Level5 writes LevelNumber 5 and TrackNumber 2. It fills the instruction panel with the
		// knockout mode sprite, map2, 5 and 6 in its number fields, and the elimination
		// description.
		levels.Level5();
		Assert.Equal(5, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(2, PlayerPrefs.GetInt("TrackNumber"));
		Assert.True(levels.instr.activeSelf);
		Assert.Same(levels.knockmode, levels.mode.sprite);
		Assert.Same(levels.map2, levels.maps.sprite);
		Assert.Equal("5", levels.lapknocktime.text);
		Assert.Equal("6", levels.racernum.text);
		Assert.StartsWith("In Elimination mode", levels.Descr.text);
		// carname follows BusNumber once per frame, so the change shows only after Host.Frame.
		PlayerPrefs.SetInt("BusNumber", 3);
		Host.Frame();
		Assert.Equal("Lassiter", levels.carname.text);
		levels.back();
		Assert.False(levels.instr.activeSelf);
		// race shows the loading canvas at once, and the Game scene is loaded by the next frame.
		levels.race();
		Assert.True(levels.loading.enabled);
		Host.Frame();
		Assert.Equal(Game, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectKeepsTheHighestLevelReachedAndOpensNothingBelowTwo()
	{
		// A saved lockNumb of 6 is not lowered by LevelNumber 2, so index 4 stays open.
		PlayerPrefs.SetInt("lockNumb", 6);
		PlayerPrefs.SetInt("LevelNumber", 2);
		Open(Menu);
		Assert.Equal(6, PlayerPrefs.GetInt("lockNumb"));
		Assert.True(Get<LevelSetting>().btn[4].GetComponent<Button>().interactable);

		// After every preference is cleared, LevelNumber 1 leaves even index 0 locked.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("LevelNumber", 1);
		Open(Menu);
		Assert.False(Get<LevelSetting>().btn[0].GetComponent<Button>().interactable);
	}

	/// <summary>
	/// Each row pairs a lockNumb with the scrollbar value the list settles on. The values step in
	/// bands: 3 gives 0, and both 21 and 22 give 1.
	/// </summary>
	[Theory]
	[InlineData(3, 0f)]
	[InlineData(4, 0.142f)]
	[InlineData(9, 0.279f)]
	[InlineData(12, 0.417f)]
	[InlineData(14, 0.56f)]
	[InlineData(15, 0.715f)]
	[InlineData(20, 0.85699f)]
	[InlineData(21, 1f)]
	[InlineData(22, 1f)]
	public void LevelListScrollsToTheBandOfTheUnlockedLevel(int lockNumb, float value)
	{
		PlayerPrefs.SetInt("lockNumb", lockNumb);
		// Host.Load runs no frame, so the scroll script does its work inside the Run below.
		Host.Load(Menu);
		Scrollbar bar = Get<scrollbarvalue>().GetComponent<Scrollbar>();
		// The bar is moved to 0.5 first, so landing on the expected value proves the script set it
		// during that second.
		bar.value = 0.5f;
		Host.Run(1f);
		Assert.Equal(value, bar.value, 4);
	}
}
