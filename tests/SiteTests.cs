/*
 * Covers the level objectives in the Game scene. These are the bomb plant and blast sequence, the
 * ride button near vehicles, road pieces and materials that appear or change as the player passes,
 * rock counting that feeds the drill slider, the trash zone win, level gates, and the boost slider
 * reset on collision. Each test opens a level with Level or Host.Load, sends trigger and collision
 * messages directly, and advances time to catch the timed switches. Some state is held in statics
 * such as lvl2rockani.numb and trash_clear_script.win, and the rock tests read the count and check
 * that a restart resets it.
 */
using UnityEngine;
using Xunit;

public class SiteTests : Play
{
	[Fact]
	public void WalkerPlantsTheBombAndBlastsTheRocks()
	{
		Level(6);
		thirdpe walker = Get<thirdpe>();
		bombblast blast = Get<bombblast>();
		// Entering the bomb zone and the bombblast zone shows one button each. bombplant hides
		// both buttons and shows thir1 and cube2.
		Send(walker, "OnTriggerEnter", Zone("bomb"));
		Assert.True(walker.BombButton.activeSelf);
		Send(walker, "OnTriggerEnter", Zone("bombblast"));
		Assert.True(walker.BombBlastButton.activeSelf);
		walker.bombplant();
		Assert.True(walker.thir1.activeSelf);
		Assert.True(walker.cube2.activeSelf);
		Assert.False(walker.BombButton.activeSelf);
		Assert.False(walker.BombBlastButton.activeSelf);
		// The bomb object appears between 1.4 and 1.6 seconds after planting. By 3.1 seconds thir2
		// and mobile have replaced thir1.
		Host.Run(1.4f);
		Assert.False(walker.bomb.activeSelf);
		Host.Run(0.2f);
		Assert.True(walker.bomb.activeSelf);
		Host.Run(1.5f);
		Assert.True(walker.thir2.activeSelf);
		Assert.True(walker.mobile.activeSelf);
		Assert.False(walker.thir1.activeSelf);

		// detnnator is switched on by hand so the test can see the blast's next frame turn it off.
		// That frame shows the explosion camera, particles and rocks, sets win and clears the
		// walker's blast flag.
		blast.detnnator.SetActive(true);
		walker.bombblast();
		Assert.False(walker.mobile.activeSelf);
		Host.Frame();
		Assert.False(blast.detnnator.activeSelf);
		Assert.True(blast.ExplosionCamera.activeSelf);
		Assert.True(blast.parti.activeSelf);
		Assert.True(blast.rocks.activeSelf);
		Assert.True(blast.win);
		Assert.False(walker.blast);
	}

	[Fact]
	public void WalkerSeesTheRideButtonOnlyNearAVehicle()
	{
		Level(1);
		thirdpe walker = Get<thirdpe>();
		// A car entering shows the ride button and a truck leaving hides it. A wall entering does
		// not bring the button back.
		Send(walker, "OnTriggerEnter", Zone("car"));
		Assert.True(walker.btn.activeSelf);
		Send(walker, "OnTriggerExit", Zone("truck"));
		Assert.False(walker.btn.activeSelf);
		Send(walker, "OnTriggerEnter", Zone("wall"));
		Assert.False(walker.btn.activeSelf);
	}

	[Fact]
	public void BombSwapsInASecondAndTheWalkerAnimates()
	{
		Level(1);
		lvl1bomb bomb = Get<lvl1bomb>();
		// bombb2 is switched on by hand. bombb1 replaces it between 0.96 and 1.0 seconds.
		bomb.bombb2.SetActive(true);
		Host.Run(0.96f);
		Assert.False(bomb.bombb1.activeSelf);
		Host.Run(0.04f);
		Assert.True(bomb.bombb1.activeSelf);
		Assert.False(bomb.bombb2.activeSelf);

		movs walker = Get<movs>();
		// walk sets the move flag to false and plays v1. idle sets the flag to true and stops v1.
		walker.walk();
		Assert.False(walker.GetComponent<Animator>().GetBool("move"));
		Assert.True(walker.v1.isPlaying);
		walker.idle();
		Assert.True(walker.GetComponent<Animator>().GetBool("move"));
		Assert.False(walker.v1.isPlaying);
	}

	[Fact]
	public void TruckOnTheRoadFinishesItFreezesAndWins()
	{
		GamePoint p = Level(4);
		road_elements road = Get<road_elements>();
		// cube and camoof are switched on by hand so their switching off can be seen. After a
		// lvl4b object enters, the swap happens between 0.46 and 0.5 seconds and the truck's
		// position is frozen. The end canvas opens between 5.4 and 5.6 seconds.
		road.cube.SetActive(true);
		road.camoof.SetActive(true);
		Send(road, "OnTriggerEnter", Zone("lvl4b"));
		Host.Run(0.46f);
		Assert.False(road.Road_mat.activeSelf);
		Host.Run(0.04f);
		Assert.True(road.Road_mat.activeSelf);
		Assert.False(road.cube.activeSelf);
		Assert.True(road.rockani.activeSelf);
		Assert.True(road.cam.activeSelf);
		Assert.False(road.camoof.activeSelf);
		Assert.Equal(RigidbodyConstraints.FreezePosition, road.truck.GetComponent<Rigidbody>().constraints);
		Host.Run(4.9f);
		Assert.False(p.EndCanvas.enabled);
		Host.Run(0.2f);
		Assert.True(p.EndCanvas.enabled);
	}

	[Fact]
	public void RoadPiecesAppearWhenThePlayerPasses()
	{
		PlayerPrefs.SetInt("LevelNumber", 4);
		// Host.Load runs no frame, so Rocklvl1 and gate can be turned on before rockfall's first
		// frame turns Rocklvl1 off.
		Host.Load(Game);
		Collider player = Get<GamePoint>().GetComponent<Collider>();
		roadnew fresh = Get<roadnew>();
		road first = Get<road>();
		road1 second = Get<road1>();
		roaddown down = Get<roaddown>();
		rockfall fall = Get<rockfall>();
		fall.Rocklvl1.SetActive(true);
		fall.gate.SetActive(true);
		Host.Frame();
		Assert.False(fall.Rocklvl1.activeSelf);

		// Truck objects are sent first, and a second later none of the road pieces has changed, so
		// these triggers respond only to the player's collider.
		foreach (Component trigger in new Component[] { fresh, first, second, down, fall })
		{
			Send(trigger, "OnTriggerEnter", Zone("truck"));
		}
		Host.Run(1f);
		Assert.False(fresh.Road_mat.activeSelf);
		Assert.False(second.road2.activeSelf);
		Assert.Equal(0f, down.wheat.position.y);
		Assert.False(fall.Rocklvl1.activeSelf);

		// The player's entry acts at once on road2, the wheat height (down to −4), Rocklvl1 and
		// the gate, and rockfall switches itself off. Road_mat and animationfall follow within 0.5
		// seconds, and road1 between 0.5 and 0.8 seconds.
		foreach (Component trigger in new Component[] { fresh, first, second, down, fall })
		{
			Send(trigger, "OnTriggerEnter", player);
		}
		Assert.True(second.road2.activeSelf);
		Assert.Equal(-4f, down.wheat.position.y);
		Assert.True(fall.Rocklvl1.activeSelf);
		Assert.False(fall.gameObject.activeSelf);
		Assert.False(fall.gate.activeSelf);
		Host.Run(0.5f);
		Assert.True(fresh.Road_mat.activeSelf);
		Assert.True(fresh.animationfall.activeSelf);
		Assert.False(first.road1.activeSelf);
		Host.Run(0.3f);
		Assert.True(first.road1.activeSelf);
	}

	[Fact]
	public void RoadTurnsBlackOnlyWhenTheChangedMaterialsAreAssignedBack()
	{
		GamePoint p = Level(4);
		road_materi road = Get<road_materi>();
		road_materi2 quick = Get<road_materi2>();
		// before is read from the materials array. road_materi2 already shows black at 0.5 seconds
		// while road_materi still shows before, and road_materi turns black by 1.0 seconds.
		Material before = road.body.GetComponent<Renderer>().materials[0];
		Send(road, "OnTriggerEnter", p.GetComponent<Collider>());
		Send(quick, "OnTriggerEnter", p.GetComponent<Collider>());
		Assert.True(road.Animation_fall.activeSelf);
		Host.Run(0.5f);
		Assert.Same(quick.black, quick.body.GetComponent<Renderer>().materials[0]);
		Assert.Same(before, road.body.GetComponent<Renderer>().materials[0]);
		Host.Run(0.5f);
		Assert.Same(road.black, road.body.GetComponent<Renderer>().materials[0]);
	}

	[Fact]
	public void EachRockCountsOnceAnimatesAndStepsTheDrillSlider()
	{
		GamePoint p = Level(2);
		lvl2rockani rockTrigger = Get<lvl2rockani>();
		rock r = Get<rock>();
		drill d = Get<drill>();
		Assert.False(r.GetComponent<Animator>().enabled);
		// Two entries by the player still count as one rock.
		Send(rockTrigger, "OnTriggerEnter", p.GetComponent<Collider>());
		Send(rockTrigger, "OnTriggerEnter", p.GetComponent<Collider>());
		Assert.Equal(1, lvl2rockani.numb);
		Host.Frame();
		Assert.True(r.GetComponent<Animator>().enabled);
		// The particles show by 0.98 seconds. rock, switched on by hand, is off again by 1.98
		// seconds.
		Host.Run(0.98f);
		Assert.True(rockTrigger.particles.activeSelf);
		rockTrigger.rock.SetActive(true);
		Host.Run(1f);
		Assert.False(rockTrigger.rock.activeSelf);

		// The drill slider follows the static count: 15 gives 0.2 and 89 gives 1, each seen after
		// 0.04 seconds. sliderqq turns off within the next 7 seconds.
		lvl2rockani.numb = 15;
		Host.Run(0.04f);
		Assert.Equal(0.2f, d.mainSlider.value);
		lvl2rockani.numb = 89;
		d.sliderqq.SetActive(true);
		Host.Run(0.04f);
		Assert.Equal(1f, d.mainSlider.value);
		Host.Run(7f);
		Assert.False(d.sliderqq.activeSelf);
	}

	[Fact]
	public void RestartingLevelTwoCountsTheRocksAgain()
	{
		GamePoint p = Level(2);
		// Eleven rock triggers, each entered once by the player, give a slider of 0.2. After
		// Restart the count is 0 and the slider is empty, so reloading resets the static count.
		lvl2rockani[] rocks = new lvl2rockani[11];
		rocks[0] = Get<lvl2rockani>();
		for (int i = 1; i < rocks.Length; i++)
		{
			rocks[i] = Object.Instantiate(rocks[0], rocks[0].transform.position, Quaternion.identity);
		}
		Host.Frame();
		foreach (lvl2rockani rockTrigger in rocks)
		{
			Send(rockTrigger, "OnTriggerEnter", p.GetComponent<Collider>());
		}
		Host.Run(0.04f);
		Assert.Equal(0.2f, Get<drill>().mainSlider.value);
		Get<PauseSetting>().Restart();
		Host.Frame();
		Host.Run(0.04f);
		Assert.Equal(0, lvl2rockani.numb);
		Assert.Equal(0f, Get<drill>().mainSlider.value);
	}

	[Fact]
	public void DrillSliderStaysEmptyOffLevelTwo()
	{
		Level(3);
		// On level 3 the same count of 15 leaves the slider at 0.
		lvl2rockani.numb = 15;
		Host.Run(0.04f);
		Assert.Equal(0f, Get<drill>().mainSlider.value);
	}

	[Fact]
	public void EmptyingTheZoneOfTrashWins()
	{
		GamePoint p = Level(12);
		trash_clear_script zone = Get<trash_clear_script>();
		Assert.True(zone.trashpanel.activeSelf);
		// Two trash objects entering show a count of "2" after a frame. Removing one leaves the
		// end canvas closed. Removing the last one sets the static win, opens the end canvas and
		// writes LevelNumber 13, one past level 12.
		Collider one = Zone("trash"), two = Zone("trash");
		Send(zone, "OnTriggerEnter", one);
		Send(zone, "OnTriggerEnter", two);
		Host.Frame();
		Assert.Equal("2", zone.trash.text);
		Send(zone, "OnTriggerExit", one);
		Assert.False(p.EndCanvas.enabled);
		Send(zone, "OnTriggerExit", two);
		Assert.True(trash_clear_script.win);
		Assert.True(p.EndCanvas.enabled);
		Assert.Equal(13, PlayerPrefs.GetInt("LevelNumber"));
	}

	[Fact]
	public void GatesOpenTheLevelsSectionAndCloseBehind()
	{
		Level(5);
		lvlrestri restriction = Get<lvlrestri>();
		// On level 5, a truck entering lvlrestri turns on levelnew[4] but not levelnew[3].
		Send(restriction, "OnTriggerEnter", Zone("truck"));
		Assert.True(restriction.levelnew[4].activeSelf);
		Assert.False(restriction.levelnew[3].activeSelf);

		loa_scr gate = Get<loa_scr>();
		Assert.False(gate.GetComponent<Animator>().enabled);
		Send(gate, "OnTriggerEnter", Zone("truck"));
		Assert.True(gate.GetComponent<Animator>().enabled);
		Assert.True(gate.levelnew[4].activeSelf);
		// Both box colliders are made triggers first, so the exit can be seen making the first one
		// solid and disabling the second.
		BoxCollider[] sides = gate.gameObject.GetComponents<BoxCollider>();
		sides[0].isTrigger = true;
		sides[1].isTrigger = true;
		Send(gate, "OnTriggerExit", Zone("truck"));
		Assert.False(sides[0].isTrigger);
		Assert.False(sides[1].enabled);
	}

	[Fact]
	public void PlayersHitEmptiesTheBoostAndFreesTheVehicle()
	{
		GamePoint p = Level(1);
		NosOff boost = Get<NosOff>();
		Rigidbody body = p.GetComponent<Rigidbody>();
		// A hit from an object tagged Vehicle leaves the boost at 1. A hit from the player's own
		// object drops it to 0.01 and clears every Rigidbody constraint.
		body.constraints = RigidbodyConstraints.FreezeRotation;
		boost.sld.value = 1f;
		Send(boost, "OnCollisionEnter", new Collision(new GameObject("rival") { tag = "Vehicle" }));
		Assert.Equal(1f, boost.sld.value);
		Send(boost, "OnCollisionEnter", new Collision(p.gameObject));
		Assert.Equal(0.01f, boost.sld.value);
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
	}
}
