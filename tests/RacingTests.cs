/*
 * Exercises race setup and elimination in the Game scene. CarGet places the chosen car and its
 * rivals, CheckKnock counts vehicles crossing its trigger to decide positions and results,
 * LevelInstr picks the mode icon, and contro switches steering modes in RCC_Settings. The car and
 * track come from the BusNumber and TrackNumber preferences, which are written before Level opens
 * the scene. Rivals are found by the Vehicle tag, and triggers are driven by sending
 * OnTriggerEnter messages rather than by physics.
 */
using UnityEngine;
using Xunit;

public class RacingTests : Play
{
	[Fact]
	public void RaceSetsTheChosenCarOnTheTracksGrid()
	{
		// BusNumber 2 with TrackNumber 2 puts Jafreerson on the second grid at z 740 and yaw 262.
		// It sets the R2 camera flag, WayPoint2 and knockout, and level 4 leaves five objects
		// tagged Vehicle.
		PlayerPrefs.SetInt("BusNumber", 2);
		PlayerPrefs.SetInt("TrackNumber", 2);
		Level(4);
		CarGet cars = Get<CarGet>();
		Assert.True(cars.Jafreerson.activeSelf);
		Assert.Equal(740f, cars.Jafreerson.transform.position.z);
		Assert.Equal(262f, cars.Jafreerson.transform.localEulerAngles.y, 3);
		Assert.Equal(465f, cars.JafreersonAI.transform.position.x);
		Animator camera = cars.RccCamera.GetComponent<Animator>();
		Assert.True(camera.GetBool("R2"));
		Assert.False(camera.GetBool("R1"));
		Assert.True(cars.WayPoint2.activeSelf);
		Assert.True(cars.knockout.activeSelf);
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Vehicle").Length);
		// StartLine1 is still on at 24.9 seconds and has turned off by 25.
		cars.StartLine1.SetActive(true);
		Host.Run(24.9f);
		Assert.True(cars.StartLine1.activeSelf);
		Host.Run(0.1f);
		Assert.False(cars.StartLine1.activeSelf);
	}

	[Fact]
	public void HeadToHeadLevelsKeepOneRival()
	{
		// Levels 10 and 12 each leave exactly one tagged rival, a different car on each level.
		Level(10);
		CarGet cars = Get<CarGet>();
		Assert.Equal(new[] { cars.LassiterAI }, GameObject.FindGameObjectsWithTag("Vehicle"));
		Level(12);
		Assert.Equal(new[] { Get<CarGet>().SmithcoupeAI }, GameObject.FindGameObjectsWithTag("Vehicle"));
	}

	[Fact]
	public void PlayerKnockedOutSeesTheResultAndReturnsToTheMenu()
	{
		// winorretry starts at 1, so the later assertion proves that a loss writes 0.
		PlayerPrefs.SetInt("winorretry", 1);
		GamePoint p = Level(4);
		CheckKnock knock = Get<CheckKnock>();
		GameObject[] rivals = GameObject.FindGameObjectsWithTag("Vehicle");
		// Rivals get their collider only here. All five crossing before the player leaves the
		// player last of six, shown as "6  Position" with two spaces.
		foreach (GameObject rival in rivals)
		{
			Send(knock, "OnTriggerEnter", rival.AddComponent<BoxCollider>());
		}
		Assert.False(knock.WinorFail.activeSelf);
		Send(knock, "OnTriggerEnter", p.GetComponent<Collider>());
		Assert.True(knock.WinorFail.activeSelf);
		Assert.Equal("6  Position", knock.WFText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("winorretry"));
		// The result stays up for just under 3 seconds before Menu loads, with winning set to 1;
		// the menu clears that flag when it opens.
		Host.Run(2.9f);
		Assert.Equal(Game, Application.loadedLevel);
		Host.Run(0.1f);
		Assert.Equal(Menu, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("winning"));
	}

	[Fact]
	public void PlayerLeftAloneWinsAndTheEndingScreenShowsIt()
	{
		GamePoint p = Level(10);
		CheckKnock knock = Get<CheckKnock>();
		Collider player = p.GetComponent<Collider>();
		// The player crosses first and the single rival crosses next. After a frame the player
		// crosses again, which gives first place and stores winorretry 1, so reopening Game shows
		// the completion image and the next button.
		Send(knock, "OnTriggerEnter", player);
		Send(knock, "OnTriggerEnter", Get<CarGet>().LassiterAI.AddComponent<BoxCollider>());
		Host.Frame();
		Send(knock, "OnTriggerEnter", player);
		Assert.Equal("1  Position", knock.WFText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("winorretry"));
		Open(Game);
		EndingScreen end = Get<EndingScreen>();
		Assert.True(end.imageComplete.activeSelf);
		Assert.True(end.nextBtn.activeSelf);
	}

	[Fact]
	public void EachRoundsLastRivalIsOut()
	{
		GamePoint p = Level(5);
		CheckKnock knock = Get<CheckKnock>();
		Collider player = p.GetComponent<Collider>();
		GameObject[] rivals = GameObject.FindGameObjectsWithTag("Vehicle");
		// The cone and then the player cross first. In each round the last rival to cross is
		// switched off: after five crossings rivals[4] is out and the label reads "6 One ". The
		// next round of four rivals removes rivals[3] without showing a result.
		Send(knock, "OnTriggerEnter", Zone("cone"));
		Send(knock, "OnTriggerEnter", player);
		for (int i = 0; i < 5; i++)
		{
			Send(knock, "OnTriggerEnter", rivals[i].AddComponent<BoxCollider>());
		}
		Assert.False(rivals[4].activeSelf);
		Assert.Equal("6 One ", knock.knock.text);
		Host.Frame();
		Send(knock, "OnTriggerEnter", player);
		for (int i = 0; i < 4; i++)
		{
			Send(knock, "OnTriggerEnter", rivals[i].GetComponent<Collider>());
		}
		Assert.False(rivals[3].activeSelf);
		Assert.False(knock.WinorFail.activeSelf);
	}

	[Fact]
	public void InstructionIconFollowsTheRaceMode()
	{
		Level(5);
		LevelInstr instr = Get<LevelInstr>();
		// Level 5 shows the knock sprite and level 8 shows the time sprite.
		Assert.Same(instr.knock, instr.kltimage.sprite);
		Level(8);
		instr = Get<LevelInstr>();
		Assert.Same(instr.time, instr.kltimage.sprite);
	}

	[Fact]
	public void SteeringStartsOnButtonsAndCyclesTiltWheelButtons()
	{
		// The wheel flag is set beforehand to show that loading a level resets steering to
		// buttons. sterring then cycles buttons, tilt, wheel and back to buttons, while tilt and
		// buttons each set their own mode directly.
		RCC_Settings.Instance.useSteeringWheelForSteering = true;
		Level(1);
		contro steering = Get<contro>();
		Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
		steering.sterring();
		Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
		steering.sterring();
		Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
		steering.sterring();
		Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
		steering.tilt();
		Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
		steering.buttons();
		Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
	}
}
