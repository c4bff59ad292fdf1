/*
 * Checks the moments when control passes from one vehicle, walker or camera to another, and the
 * GamePoint trigger zones that switch scene objects. Each test opens a level, fires a button
 * method or sends trigger messages through the Play helpers, and asserts which objects are active
 * afterwards. Timed hand-overs use Host.Run or Stay to step to just below and just past their
 * delays.
 */
using UnityEngine;
using Xunit;

public class HandOverTests : Play
{
	[Fact]
	public void TruckHandsOverToTheTowerCraneAndItsCamera()
	{
		GamePoint p = Level(1);
		p.rcccanv.SetActive(true);
		p.orignaltruck.SetActive(true);
		p.ridbtn[0].SetActive(true);
		// levell1 turns off the driven truck and its canvas. It brings in the tower crane, its
		// camera and controls, and a dummy truck in the truck's place.
		p.levell1();
		Assert.False(p.rcccanv.activeSelf);
		Assert.False(p.orignaltruck.activeSelf);
		Assert.False(p.ridbtn[0].activeSelf);
		Assert.True(p.towerkrn1.activeSelf);
		Assert.True(p.krncam.activeSelf);
		Assert.True(p.dummytruck.activeSelf);
		Assert.True(p.cranecontrol.activeSelf);
		Assert.True(Get<camerasc>().cam1.activeSelf);
	}

	[Fact]
	public void VehicleHandsOverToTheCrane()
	{
		GamePoint p = Level(9);
		p.cranebtn.SetActive(true);
		// cranebtn123 hides the GamePoint vehicle itself, shows the crane dummy and panel, and
		// sets the vehicle's crane flag.
		p.cranebtn123();
		Assert.False(p.gameObject.activeSelf);
		Assert.True(p.crandumm.activeSelf);
		Assert.True(p.crane);
		Assert.True(p.cranepanel.activeSelf);
		Assert.False(p.cranebtn.activeSelf);
	}

	[Fact]
	public void CameraButtonsCycleTheirCameras()
	{
		Level(2);
		camerasc three = Get<camerasc>();
		// cameracall hides cam1. cam then advances only from the active camera, so with none
		// active it shows nothing.
		three.cameracall();
		Assert.False(three.cam1.activeSelf);
		three.cam();
		Assert.False(three.cam2.activeSelf);
		three.cam1.SetActive(true);
		// The cycle goes cam1, cam2, cam3 and back to cam1.
		three.cam();
		Assert.True(three.cam2.activeSelf);
		three.cam();
		Assert.True(three.cam3.activeSelf);
		three.cam();
		Assert.True(three.cam1.activeSelf);
		Assert.False(three.cam3.activeSelf);

		camlvl4 two = Get<camlvl4>();
		Assert.True(two.cam1.activeSelf);
		Assert.True(two.btns.activeSelf);
		// camlvl4 toggles between its two cameras.
		two.cam();
		Assert.True(two.cam2.activeSelf);
		Assert.False(two.cam1.activeSelf);
		two.cam();
		Assert.True(two.cam1.activeSelf);
	}

	[Fact]
	public void WalkerRidesAwayInTheVehicle()
	{
		Level(1);
		thirdpe walker = Get<thirdpe>();
		walker.mobile.SetActive(true);
		walker.third.SetActive(true);
		walker.StartRide();
		Assert.False(walker.mobile.activeSelf);
		Assert.False(walker.third.activeSelf);
		Assert.True(walker.VehicleRig.activeSelf);
		Assert.True(walker.LevelOneCamera.activeSelf);
	}

	[Fact]
	public void ParkedTruckIsSwappedForTheNextVehicleAfterFiveSeconds()
	{
		GamePoint p = Level(8);
		loader_script swap = Get<loader_script>();
		Collider parking = Zone("parkingtag");
		// The swap needs five seconds in the parking zone: none at 5 s, done by 5.04 s. It places
		// prado3 at x 510.2, turns on levels[7], and takes the player-tagged vehicle out of the
		// hierarchy.
		Stay(swap, parking, 5f);
		Assert.False(swap.prado3.activeSelf);
		Stay(swap, parking, 0.04f);
		Assert.True(swap.prado3.activeSelf);
		Assert.Equal(510.2f, swap.prado3.transform.position.x);
		Assert.True(swap.levels[7].activeSelf);
		Assert.False(p.gameObject.activeInHierarchy);
		Assert.Null(GameObject.FindWithTag("Player"));
	}

	[Fact]
	public void ParkingSwapsOnlyOnItsLevels()
	{
		Level(2);
		loader_script swap = Get<loader_script>();
		// On level 2 the parking zone does nothing, even after six seconds.
		Stay(swap, Zone("parkingtag"), 6f);
		Assert.NotNull(GameObject.FindWithTag("Player"));
		Assert.False(swap.prado3.activeSelf);
	}

	[Fact]
	public void MachineStandsFrozenForEightSecondsWhenThePlayerArrives()
	{
		GamePoint p = Level(4);
		Rigidbody machine = GameObject.Find("machine").GetComponent<Rigidbody>();
		// The player arriving freezes the machine's position and rotation; the freeze lifts
		// between 7.9 and 8.1 s later.
		Send(Get<walk1>(), "OnTriggerEnter", p.GetComponent<Collider>());
		Assert.Equal(RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation, machine.constraints);
		Host.Run(7.9f);
		Assert.NotEqual(RigidbodyConstraints.None, machine.constraints);
		Host.Run(0.2f);
		Assert.Equal(RigidbodyConstraints.None, machine.constraints);
	}

	[Fact]
	public void TriggerObjectsOpenDoorsHideAimsFillTheBucketAndMarkTheCheckpoint()
	{
		GamePoint p = Level(4);
		Collider door = Zone("door");
		Send(p, "OnTriggerEnter", door);
		Assert.True(p.doorbtn.activeSelf);
		doorop opener = Get<doorop>();
		Assert.False(opener.GetComponent<Animator>().enabled);
		// Opening the door starts its animator, hides the door button and turns off the door's box
		// collider.
		opener.open();
		Assert.True(opener.GetComponent<Animator>().enabled);
		Assert.False(opener.doorbtn.activeSelf);
		Assert.False(opener.GetComponent<BoxCollider>().enabled);
		Send(p, "OnTriggerExit", door);
		Assert.False(p.doorbtn.activeSelf);

		Collider aim = Zone("aim1");
		Send(p, "OnTriggerEnter", aim);
		Assert.False(aim.gameObject.activeSelf);
		Send(p, "OnTriggerEnter", Zone("water"));
		Assert.True(p.water.activeSelf);
		Send(p, "OnTriggerEnter", Zone("wateroff"));
		Assert.False(p.water.activeSelf);
		// sand2 fills the bucket only while the crane flag is set.
		Send(p, "OnTriggerEnter", Zone("sand2"));
		Assert.False(p.clay3.activeSelf);
		Assert.False(p.crane1);
		p.crane = true;
		Send(p, "OnTriggerEnter", Zone("sand2"));
		Assert.True(p.clay3.activeSelf);
		Assert.True(p.crane1);

		Collider checkpoint = Zone("reward");
		checkpoint.transform.position = new Vector3(12f, 1f, 40f);
		// The reward zone stores its own position as the checkpoint.
		Send(p, "OnTriggerEnter", checkpoint);
		Assert.Equal(40f, p.trailVectorPosition.z);
	}

	[Fact]
	public void TriggerObjectsClearRocksSwapMusicAndHideMarkers()
	{
		GamePoint p = Level(4);
		p.rock1.SetActive(true);
		p.rock66.SetActive(true);
		p.rockmini3.SetActive(true);
		p.rockmini44.SetActive(true);
		p.arrow.SetActive(true);
		Send(p, "OnTriggerEnter", Zone("offrock"));
		Send(p, "OnTriggerEnter", Zone("rockfalse1"));
		Send(p, "OnTriggerEnter", Zone("rockfalse2"));
		Send(p, "OnTriggerEnter", Zone("arrowoff"));
		Assert.False(p.rock1.activeSelf);
		Assert.False(p.rock66.activeSelf);
		Assert.False(p.rockmini3.activeSelf);
		Assert.False(p.rockmini44.activeSelf);
		Assert.False(p.arrow.activeSelf);
		Send(p, "OnTriggerEnter", Zone("paint"));
		Assert.True(p.paint.activeSelf);
		Send(p, "OnTriggerEnter", Zone("paintoff"));
		Assert.False(p.paint.activeSelf);

		p.mainaudio.Play();
		// soundplay swaps the main music for the rockfall sound; soundstop swaps them back.
		Send(p, "OnTriggerEnter", Zone("soundplay"));
		Assert.True(p.rockfall.isPlaying);
		Assert.False(p.mainaudio.isPlaying);
		Send(p, "OnTriggerEnter", Zone("soundstop"));
		Assert.False(p.rockfall.isPlaying);
		Assert.True(p.mainaudio.isPlaying);
	}
}
