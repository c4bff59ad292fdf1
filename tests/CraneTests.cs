/*
 * Covers the crane levels: CRANCON's held lift, reach and turn buttons, the second crane crancon2,
 * and the slider-driven arms cran2 to cran4. It also covers the tower crane towerkrn, which picks
 * and places a level's blocks, unloadblocks' two-block steps, and loader's sand loads. Movement
 * checks hold a button, run the host for a time and compare the result against the expected travel
 * or the part's stop. Several scripts keep static counters (towerkrn.BlockIndex,
 * unloadblocks.UnloadStep, unloadblocks.winnn) that tests read or set directly.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CraneTests : Play
{
	[Fact]
	public void HeldCraneButtonsLiftReachAndTurnWithinTheirLimits()
	{
		Level(3);
		CRANCON crane = Get<CRANCON>();
		crane.StartLift();
		Host.Run(0.5f);
		// Half a second of lift gives a bar height of 1.25. Twenty more seconds end near 2.2 and
		// forty seconds down end near 0.34, which the test treats as the bar's limits.
		Assert.Equal(1.25f, crane.LiftBar.transform.localScale.y, 3);
		Assert.True(crane.LiftSound.isPlaying);
		Host.Run(20f);
		Assert.InRange(crane.LiftBar.transform.localScale.y, 2.193f, 2.204f);
		crane.upfalse();
		Assert.False(crane.LiftSound.isPlaying);
		crane.down1();
		Host.Run(40f);
		crane.downfalse();
		Assert.InRange(crane.LiftBar.transform.localScale.y, 0.336f, 0.347f);

		crane.forward();
		Host.Run(1f);
		// The reach arm sits at z 2 after one second and near 13.8 after ten more; ten seconds
		// back end near 1.4, and the move sound stops on release.
		Assert.Equal(2f, crane.ReachArm.transform.localPosition.z, 2);
		Host.Run(10f);
		Assert.InRange(crane.ReachArm.transform.localPosition.z, 13.8f, 13.85f);
		crane.forwardfalse();
		Assert.False(crane.MoveSound.isPlaying);
		crane.back1();
		Host.Run(10f);
		crane.backfalse();
		Assert.InRange(crane.ReachArm.transform.localPosition.z, 1.39f, 1.44f);

		crane.right1();
		// The turntable turns 10 degrees a second: one second right gives 10, then two seconds
		// left give -10, which eulerAngles reports as 350.
		Host.Run(1f);
		Assert.Equal(10f, crane.TurnTable.transform.eulerAngles.y, 2);
		Assert.True(crane.TurnSound.isPlaying);
		crane.rightfalse();
		crane.left1();
		Host.Run(2f);
		crane.leftfalse();
		Assert.Equal(350f, crane.TurnTable.transform.eulerAngles.y, 2);
		Assert.False(crane.TurnSound.isPlaying);
	}

	[Fact]
	public void SecondCraneTurnsWhileHeld()
	{
		Level(4);
		crancon2 crane = Get<crancon2>();
		crane.right1();
		Host.Run(1f);
		// Turning stops on release: a further second without the button leaves the angle at 10 and
		// the sound off.
		crane.rightfalse();
		Host.Run(1f);
		Assert.Equal(10f, crane.X.transform.eulerAngles.y, 2);
		Assert.False(crane.v1.isPlaying);
	}

	[Fact]
	public void ArmSlidersSetThePitchFromTheirBands()
	{
		Level(3);
		Get<cran2>().GetComponent<Slider>().value = 0.3f;
		Get<cran3>().GetComponent<Slider>().value = 0.52f;
		Get<cran4>().GetComponent<Slider>().value = 0.3f;
		// The stub slider raises no change event, so the arms pick up the new values only on the
		// next frame. Each arm maps its slider's band to a fixed pitch; cran2 gives 352 (that is,
		// -8) at 0.3 and 10 at 0.
		Host.Frame();
		Assert.Equal(352f, Get<cran2>().X.transform.localEulerAngles.x, 3);
		Assert.Equal(210f, Get<cran3>().X.transform.localEulerAngles.x, 3);
		Assert.Equal(306f, Get<cran4>().X.transform.localEulerAngles.x, 3);
		Get<cran2>().GetComponent<Slider>().value = 0f;
		Host.Frame();
		Assert.Equal(10f, Get<cran2>().X.transform.localEulerAngles.x, 3);
	}

	[Fact]
	public void TowerAnimatorFollowsTheCranesLift()
	{
		Level(3);
		CRANCON crane = Get<CRANCON>();
		Animator tower = Get<updownsc>().GetComponent<Animator>();
		tower.enabled = false;
		crane.StartLift();
		// The lift turns the tower animator on, with its flag off while lifting and on while
		// lowering.
		Host.Run(0.04f);
		Assert.True(tower.enabled);
		Assert.False(tower.GetBool("tower"));
		crane.upfalse();
		crane.down1();
		Host.Run(0.04f);
		Assert.True(tower.GetBool("tower"));
	}

	[Fact]
	public void TowerCranePicksTheLevelsBlockAndPlacesIt()
	{
		Level(3);
		towerkrn tower = Get<towerkrn>();
		Assert.True(tower.camera1.activeSelf);
		Assert.Equal(3.69f, tower.camera1.transform.localPosition.x);
		Collider pick = Zone("blockpick");
		Send(tower, "OnTriggerEnter", pick);
		Assert.True(tower.ButtonList[0].activeSelf);
		// The river zone, entered before any block is taken, does not offer the place button.
		Send(tower, "OnTriggerEnter", Zone("river"));
		Assert.False(tower.ButtonList[1].activeSelf);

		tower.LevelThreeBlocks[0].SetActive(true);
		// Taking a block shrinks ScaledBlock to a height of 0.3 and hides level 3's first stacked
		// block. It also shows the first carried block, switches to camera2 and advances
		// BlockIndex to 1.
		tower.blockbtn();
		Assert.Equal(0.3f, tower.ScaledBlock.transform.localScale.y, 3);
		Assert.False(tower.ButtonList[0].activeSelf);
		Assert.False(tower.camera1.activeSelf);
		Assert.True(tower.camera2.activeSelf);
		Assert.False(tower.LevelThreeBlocks[0].activeSelf);
		Assert.True(tower.blocks1[0].activeSelf);
		Assert.Equal(1, towerkrn.BlockIndex);

		Collider river = Zone("river");
		Send(tower, "OnTriggerEnter", river);
		Assert.True(tower.ButtonList[1].activeSelf);
		tower.blockmovebtn();
		Assert.False(tower.blocks1[0].activeSelf);
		Assert.True(tower.blocks1[1].activeSelf);
		Assert.False(tower.ButtonList[1].activeSelf);
		Send(tower, "OnTriggerEnter", pick);
		// Leaving the pick zone hides its button again.
		Send(tower, "OnTriggerExit", pick);
		Assert.False(tower.ButtonList[0].activeSelf);
	}

	[Fact]
	public void EachLevelTakesBlocksFromItsOwnStackInOrder()
	{
		Level(18);
		towerkrn tower = Get<towerkrn>();
		foreach (GameObject block in tower.LevelThirteenBlocks)
		{
			block.SetActive(true);
		}
		// Level 18 takes from LevelThirteenBlocks: the second press takes block 1 and leaves block
		// 2 in place.
		tower.blockbtn();
		tower.blockbtn();
		Assert.False(tower.LevelThirteenBlocks[1].activeSelf);
		Assert.True(tower.LevelThirteenBlocks[2].activeSelf);
		tower.blockmovebtn();
		Assert.True(tower.blocks1[3].activeSelf);

		// Opening level 1 leaves the static BlockIndex at 0; level 1 takes from the plain blocks
		// array.
		Level(1);
		tower = Get<towerkrn>();
		Assert.Equal(0, towerkrn.BlockIndex);
		tower.blocks[0].SetActive(true);
		tower.blockbtn();
		Assert.False(tower.blocks[0].activeSelf);
		Assert.False(tower.camera1.activeSelf);
	}

	[Fact]
	public void UnloadingTwoBlocksMakesAStepAndTheSecondStepWins()
	{
		GamePoint p = Level(3);
		unloadblocks unload = Get<unloadblocks>();
		CRANCON crane = Get<CRANCON>();
		Assert.True(unload.cubesafter[0].activeSelf);
		Collider block = Zone("block"), block1 = Zone("block1");
		// A block alone does not count; block and block1 both staying in the same frame advance
		// UnloadStep.
		Send(unload, "OnTriggerStay", block);
		Host.Frame();
		Assert.Equal(0, unloadblocks.UnloadStep);
		Send(unload, "OnTriggerStay", block1);
		Host.Frame();
		Assert.Equal(1, unloadblocks.UnloadStep);
		Assert.True(unload.blocks[0].activeSelf);
		Assert.True(unload.cubesafter[1].activeSelf);
		Assert.False(unload.cubesafter[0].activeSelf);
		// The second camera comes on within a second of the step.
		Host.Run(1f);
		Assert.True(unload.camera2.activeSelf);

		crane.StartLift();
		Get<manage>().cranecontrrol.SetActive(true);
		// The second step on level 3 wins. It stops the crane's lift, hides the crane controls,
		// sets winnn, and shows the end screen between 2.9 and 3.1 s later.
		Send(unload, "OnTriggerStay", block);
		Send(unload, "OnTriggerStay", block1);
		Host.Frame();
		Assert.True(unload.blocks[1].activeSelf);
		Assert.False(crane.up);
		Assert.False(Get<manage>().cranecontrrol.activeSelf);
		Assert.True(unloadblocks.winnn);
		Host.Run(2.9f);
		Assert.False(p.EndCanvas.enabled);
		Host.Run(0.2f);
		Assert.True(p.EndCanvas.enabled);
	}

	[Fact]
	public void UnloadingStepsWrapPastTheLast()
	{
		GamePoint p = Level(13);
		unloadblocks unload = Get<unloadblocks>();
		// Starting at step 2 on level 13, the next step shows blocks[2] without a win within 3.1
		// s. A step of 4 wraps to 0 on the next frame.
		unloadblocks.UnloadStep = 2;
		Send(unload, "OnTriggerStay", Zone("block"));
		Send(unload, "OnTriggerStay", Zone("block1"));
		Host.Frame();
		Assert.True(unload.blocks[2].activeSelf);
		Host.Run(3.1f);
		Assert.False(p.EndCanvas.enabled);
		unloadblocks.UnloadStep = 4;
		Host.Frame();
		Assert.Equal(0, unloadblocks.UnloadStep);
	}

	[Fact]
	public void ThreeLoadsOfSandMakeThreeRocksAndTheMachineTakesOver()
	{
		GamePoint p = Level(9);
		p.crane = true;
		loader load = Get<loader>();
		Collider truck = p.GetComponent<Collider>();
		// The truck entering the loader before any sand is carried adds no rock.
		Send(load, "OnTriggerEnter", truck);
		Assert.False(load.rock1.activeSelf);
		GameObject[] rocks = { load.rock1, load.rock2, load.rock3 };
		foreach (GameObject rock in rocks)
		{
			// Each sand zone sets crane1. The truck then entering the loader with clay shown
			// empties the clay, shows the next rock and clears crane1.
			Send(p, "OnTriggerEnter", Zone("sand"));
			Assert.True(p.crane1);
			load.clay.SetActive(true);
			Send(load, "OnTriggerEnter", truck);
			Assert.True(rock.activeSelf);
			Assert.False(load.clay.activeSelf);
			Assert.False(p.crane1);
		}
		// After the third rock, the driven machine, its camera and its canvas take over from the
		// crane controls.
		Assert.True(load.machine.activeSelf);
		Assert.True(load.machinecam.activeSelf);
		Assert.True(load.rcccanvas.activeSelf);
		Assert.False(load.crancontrol.activeSelf);
	}
}
