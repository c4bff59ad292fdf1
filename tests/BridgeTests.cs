/*
 * Exercises the bridge levels (5 and 10) through brdgcons, blocksc, jackscrpt, brdpick and
 * tianicontrol. A held-button method keeps one part moving each frame until the matching ...false
 * method releases it. Every movement check therefore brackets Host.Run between the two calls and
 * asserts a range that allows for the frame step. Trigger zones then walk through the jack and
 * panel sequence, switching objects and cameras, and two cubes on the bridge end in a win.
 */
using UnityEngine;
using Xunit;

public class BridgeTests : Play
{
	[Fact]
	public void HeldBridgeButtonsMoveEachPartWithinItsLimits()
	{
		Level(5);
		brdgcons bridge = Get<brdgcons>();
		Assert.True(bridge.mainfor.activeSelf);
		Assert.True(bridge.pfor.activeSelf);
		// Z starts at -0.86. One second held up ends near -0.81, and three seconds down ends near
		// -1.51. The lift sound v1 plays while up is held and stops with upfalse.
		bridge.Z.transform.localPosition = new Vector3(1.2f, -0.86f, 0.64f);
		bridge.up1();
		Host.Run(1f);
		Assert.InRange(bridge.Z.transform.localPosition.y, -0.82f, -0.80f);
		Assert.True(bridge.v1.isPlaying);
		bridge.upfalse();
		Assert.False(bridge.v1.isPlaying);
		bridge.down1();
		Host.Run(3f);
		bridge.downfalse();
		Assert.InRange(bridge.Z.transform.localPosition.y, -1.52f, -1.5f);

		// The carriage runs along its forward axis, which the scene tilts upwards.
		bridge.Y.transform.eulerAngles = new Vector3(-90f, 0f, 0f);
		// Y moves about one unit a second. From 60, three seconds forward ends near 63; from -25,
		// two seconds back ends near -27. v2 stops once the back button is released.
		bridge.Y.transform.localPosition = new Vector3(0f, 60f, 0f);
		bridge.forward();
		Host.Run(3f);
		Assert.InRange(bridge.Y.transform.localPosition.y, 63f, 63.05f);
		Assert.True(bridge.v2.isPlaying);
		bridge.forwardfalse();
		bridge.Y.transform.localPosition = new Vector3(0f, -25f, 0f);
		bridge.back1();
		Host.Run(2f);
		bridge.backfalse();
		Assert.InRange(bridge.Y.transform.localPosition.y, -27.05f, -27f);
		Assert.False(bridge.v2.isPlaying);

		// X moves along z: two seconds forward from 10 ends near 11.86, and six seconds back ends
		// at about 2.
		bridge.X.transform.localPosition = new Vector3(0f, 0f, 10f);
		bridge.forward1();
		Host.Run(2f);
		Assert.InRange(bridge.X.transform.localPosition.z, 11.84f, 11.89f);
		bridge.forwardfalse1();
		bridge.back2();
		Host.Run(6f);
		bridge.backfalse2();
		Assert.InRange(bridge.X.transform.localPosition.z, 1.95f, 2f);
		Assert.False(bridge.v3.isPlaying);
	}

	[Fact]
	public void JackStepsStopTheMachineAndSwitchCameras()
	{
		Level(10);
		brdgcons bridge = Get<brdgcons>();
		bridge.cam1.SetActive(true);
		bridge.forward();
		Collider jack = Zone("jack");
		// Reaching the first jack stops the forward drive and hides the zone, so it fires once. It
		// also raises the jack animator flag and swaps the drive buttons and cameras.
		Send(bridge, "OnTriggerEnter", jack);
		Assert.False(jack.gameObject.activeSelf);
		Assert.True(bridge.jack.GetBool("jack"));
		Assert.False(bridge.forw);
		Assert.False(bridge.mainfor.activeSelf);
		Assert.True(bridge.jackfor.activeSelf);
		Assert.True(bridge.jackcube.activeSelf);
		Assert.True(bridge.cam2.activeSelf);
		Assert.False(bridge.cam1.activeSelf);
		bridge.scndjack();
		Assert.False(bridge.jackfor.activeSelf);
		Assert.False(bridge.jackcube.activeSelf);
		// The switch back to cam1 comes within 2.1 s of the second jack.
		Host.Run(2.1f);
		Assert.True(bridge.cam1.activeSelf);
		Assert.False(bridge.cam2.activeSelf);

		// The second and last jack zones bring the next jack to local z 3.37, then the third
		// camera and the bridge cube, hiding the forward panel button.
		Send(bridge, "OnTriggerEnter", Zone("jack1"));
		Assert.True(bridge.jeck1.activeSelf);
		Assert.Equal(3.37f, bridge.jeck1.transform.localPosition.z);
		Assert.True(bridge.jackcube2.activeSelf);
		Send(bridge, "OnTriggerEnter", Zone("lastjeck"));
		Assert.True(bridge.cam3.activeSelf);
		Assert.True(bridge.brdgcube.activeSelf);
		Assert.True(bridge.blockup.activeSelf);
		Assert.False(bridge.pfor.activeSelf);
		bridge.pback.SetActive(true);
		Send(bridge, "OnTriggerEnter", Zone("panelpick"));
		Assert.True(bridge.cubecontol.activeSelf);
		Assert.False(bridge.pback.activeSelf);

		// Picking the panel moves the panel cubes to local height 49.01 and swaps the bridge cube
		// for the first cube. jackup then lowers the jack animator flag again.
		bridge.panelpicked();
		Assert.False(bridge.brdgcube.activeSelf);
		Assert.True(bridge.brgefirstcube.activeSelf);
		Assert.False(bridge.cubecontol.activeSelf);
		Assert.Equal(49.01f, bridge.cubepanels.transform.localPosition.y);
		bridge.jack.SetBool("jack", true);
		bridge.jackup();
		Assert.False(bridge.jack.GetBool("jack"));
	}

	[Fact]
	public void TwoCubesOnTheBridgeBringThePanelThenWin()
	{
		GamePoint p = Level(5);
		blocksc blocks = Get<blocksc>();
		brdgcons bridge = Get<brdgcons>();
		bridge.Z.transform.localPosition = new Vector3(0f, -1.4f, 0f);
		bridge.up1();
		// The first bridge cube snaps Z to -0.86 and clears the up flag, even though up1 was still
		// held from -1.4. It also shows the panel pieces and sets the jeckoff flag.
		Send(blocks, "OnTriggerEnter", Zone("brdgcube"));
		Assert.True(blocks.block1.activeSelf);
		Assert.True(bridge.panelpickcube.activeSelf);
		Assert.True(bridge.brdgepanel.activeSelf);
		Assert.True(bridge.jeck1.activeSelf);
		Assert.False(bridge.up);
		Assert.Equal(-0.86f, bridge.Z.transform.localPosition.y);
		Assert.True(Get<jackscrpt>().GetComponent<Animator>().GetBool("jeckoff"));

		Get<manage>().brdgebtns.SetActive(true);
		bridge.forward1();
		// The second cube hides the bridge buttons, clears forw1 and wins between 2.9 and 3.1 s
		// later.
		Send(blocks, "OnTriggerEnter", Zone("brdgcube"));
		Assert.True(blocks.block2.activeSelf);
		Assert.False(Get<manage>().brdgebtns.activeSelf);
		Assert.False(bridge.forw1);
		Host.Run(2.9f);
		Assert.False(p.EndCanvas.enabled);
		Host.Run(0.2f);
		Assert.True(p.EndCanvas.enabled);
	}

	[Fact]
	public void JacksAndPanelsSwapTheirModels()
	{
		Level(5);
		jackscrpt jacks = Get<jackscrpt>();
		brdgcons bridge = Get<brdgcons>();
		bridge.mainfor.SetActive(false);
		bridge.jackfor.SetActive(true);
		Send(jacks, "OnTriggerEnter", Zone("jack"));
		Assert.True(jacks.GetComponent<Animator>().GetBool("jeckani"));
		Assert.False(bridge.jackfor.activeSelf);
		// The jack models and the main drive buttons return within 2.1 s of each jack zone.
		Host.Run(2.1f);
		Assert.True(jacks.jeck12.activeSelf);
		Assert.True(jacks.jeckcube.activeSelf);
		Assert.True(bridge.mainfor.activeSelf);

		bridge.mainfor.SetActive(false);
		jacks.jeck1.SetActive(true);
		Collider second = Zone("jack2");
		Send(jacks, "OnTriggerEnter", second);
		Assert.True(jacks.jeck13.activeSelf);
		Assert.False(jacks.jeck1.activeSelf);
		Assert.True(jacks.jeckcube2.activeSelf);
		Assert.False(second.gameObject.activeSelf);
		Host.Run(2.1f);
		Assert.True(bridge.mainfor.activeSelf);

		AnimationState take = jacks.GetComponent<Animation>()["Take 001"];
		take.length = 2f;
		// Anim plays the clip backwards from its end: speed -1 and time equal to the 2-second
		// length.
		jacks.Anim();
		Assert.Equal(-1f, take.speed);
		Assert.Equal(2f, take.time);
		Assert.True(jacks.GetComponent<Animation>().isPlaying);

		brdpick pick = Get<brdpick>();
		bridge.pfor.SetActive(false);
		// The second panel zone shows the panel and brings back the forward button and the first
		// cube.
		Send(pick, "OnTriggerEnter", Zone("panelpick2"));
		Assert.True(pick.brdgepane1.activeSelf);
		Assert.True(bridge.pfor.activeSelf);
		Assert.True(bridge.brgefirstcube.activeSelf);
	}

	[Fact]
	public void MachineAnimatorFollowsTheDriveAndTheGround()
	{
		Level(5);
		Animator wheels = Get<tianicontrol>().GetComponent<Animator>();
		brdgcons bridge = Get<brdgcons>();
		bridge.forward();
		// One frame lets the animator read the held drive: tire while going forward, and back
		// (with tire off) while backing.
		Host.Frame();
		Assert.True(wheels.GetBool("tire"));
		bridge.forwardfalse();
		bridge.back1();
		Host.Frame();
		Assert.False(wheels.GetBool("tire"));
		Assert.True(wheels.GetBool("back"));
		Collider ground = Zone("solid");
		// Leaving the solid ground disables the wheel animator; staying on it enables the animator
		// again.
		Send(wheels, "OnTriggerExit", ground);
		Assert.False(wheels.enabled);
		Send(wheels, "OnTriggerStay", ground);
		Assert.True(wheels.enabled);
	}
}
