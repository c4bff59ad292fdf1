// The start: plays a first run on a fresh save, as a player would, and prints what the screen
// shows. The player log goes to standard error.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		// Scene 0 is the loading scene, since Scenes.Register adds it first.
		Host.Load(0);
		// Host.Run runs Math.Round(seconds / Host.Step) frames, so 1 s is 50 frames.
		Host.Run(1f);
		Say("Loading screen: bar " + Scenes.Get<mainmenuslider>().mainSlider.value.ToString("0.00") + ", image " + Scenes.Get<imagfilling>().panelim.fillAmount.ToString("0.00"));
		Host.Run(4.2f);

		PlayScreen menu = Scenes.Get<PlayScreen>();
		Say("Menu: start canvas " + On(menu.StartCanvas.enabled));
		menu.play();
		Say("play: start canvas " + On(menu.StartCanvas.enabled));
		LevelSetting levels = Scenes.Get<LevelSetting>();
		levels.Level1();
		Say("Level 1 panel " + On(levels.instr.activeSelf) + ": laps " + levels.lapknocktime.text + ", racers " + levels.racernum.text + ", car " + levels.carname.text);
		Say("  " + levels.Descr.text);
		levels.race();
		Say("race: loading canvas " + On(levels.loading.enabled));
		// A scene that race() requests is loaded only at the end of a Host.Frame, so this frame is
		// needed before the game's scripts can be fetched.
		Host.Frame();

		manage game = Scenes.Get<manage>();
		GamePoint point = Scenes.Get<GamePoint>();
		// Load only wakes the new scene, and Start runs in the first frame after it, so the
		// readout below sees the scripts after Start has run.
		Host.Frame();
		Say("Game, level " + PlayerPrefs.GetInt("LevelNumber") + ": instructions " + On(game.instructions[0].activeSelf) + ", clock " + point.timing.text);
		game.instremove();
		Say("instructions dismissed: instructions " + On(game.instructions[0].activeSelf));
		Host.Run(10f);
		Say("clock " + point.timing.text);

		GameObject player = point.gameObject;
		Collider endBox = GameObject.Find("EndBox").GetComponent<Collider>();
		player.GetComponent<RCC_CarControllerV3>().speed = 20f;
		// SendMessage passes endBox to OnTriggerEnter on every script of the player.
		player.SendMessage("OnTriggerEnter", endBox);
		Say("into the end zone at speed 20: bad move message " + On(point.badMoveTxt.activeSelf));
		player.GetComponent<RCC_CarControllerV3>().speed = 0f;
		// At 0.02 s a frame and a time scale of 1, the check at frame 100 comes after 101 frames,
		// about 2 s.
		for (int frame = 0; frame < 300; frame++)
		{
			player.SendMessage("OnTriggerStay", endBox);
			Host.Frame();
			if (frame == 100)
			{
				Say("parked for 2 s: parking bar " + point.sli.mainSlider.value.ToString("0.00") + ", clock " + point.timing.text);
			}
		}
		Say("win screen " + On(point.EndCanvas.enabled) + ": complete " + On(point.imageComplete.activeSelf) + ", next " + On(point.nextBtn.activeSelf)
			+ ", stars " + Stars(point));
		Say("saved: LevelNumber " + PlayerPrefs.GetInt("LevelNumber") + ", L1Star " + PlayerPrefs.GetInt("L1Star"));
	}

	static string Stars(GamePoint point)
	{
		// Counts the enabled stars, 0 to 3; adding "" turns the sum into text.
		return (point.star1.enabled ? 1 : 0) + (point.star2.enabled ? 1 : 0) + (point.star3.enabled ? 1 : 0) + "";
	}

	static string On(bool on)
	{
		return on ? "on" : "off";
	}

	static void Say(string line)
	{
		Console.WriteLine(line);
	}
}
