/*
 * Checks the background props in the Game scene on level 1. It covers timed missile launches,
 * projectiles that fly and are then destroyed, a circling helicopter, blinking lights, the rain
 * toggle, a door, speed-driven machinery animators, a swinging slider and a walker that heads for
 * parking. Time is driven by Host.Run and Host.Frame. Spawned copies are counted by name through
 * Host.Objects using the Copies helper.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneryTests : Play
{
	[Fact]
	public void MissilesLaunchEveryTwoSecondsAndFlyOff()
	{
		Level(1);
		Assert.True(Get<rcoket>().MissileBarrel.gameObject.activeSelf);
		// Nothing has spawned by 1.96 seconds. The first copy appears at 2.0 seconds at z 480.4,
		// and by 4.0 seconds each of the two launchers has made two.
		Host.Run(1.96f);
		Assert.Empty(Copies("rcoket.MissileBarrel(Clone)"));
		Host.Run(0.04f);
		GameObject missile = Assert.Single(Copies("rcoket.MissileBarrel(Clone)"));
		Assert.Equal(480.4f, missile.transform.position.z);
		Host.Run(2f);
		Assert.Equal(2, Copies("rcoket.MissileBarrel(Clone)").Length);
		Assert.Equal(2, Copies("rcoket1.MissileBarrel(Clone)").Length);
	}

	[Fact]
	public void ProjectilesFlyForwardThenGo()
	{
		PlayerPrefs.SetInt("LevelNumber", 1);
		// Host.Load runs no frame, so gravity can be switched off before the first update, and the
		// script is later seen turning it back on.
		Host.Load(Game);
		Get<m15Direction>().GetComponent<Rigidbody>().useGravity = false;
		// After 1 second forward is at z 30 and m15Direction at 75. forward still exists at 2.0
		// seconds but is gone by 2.02, and m15Direction is gone by 5.02.
		Host.Run(1f);
		Assert.Equal(30f, Get<forward>().transform.position.z, 2);
		Assert.Equal(75f, Get<m15Direction>().transform.position.z, 2);
		Assert.True(Get<m15Direction>().GetComponent<Rigidbody>().useGravity);
		Host.Run(1f);
		Assert.NotNull(Get<forward>());
		Host.Run(0.02f);
		Assert.Null(Get<forward>());
		Host.Run(3f);
		Assert.Null(Get<m15Direction>());
	}

	[Fact]
	public void HelicopterCirclesItsPivot()
	{
		Level(1);
		helicopter heli = Get<helicopter>();
		// With speed 90 and a start of (10, 5, 0), one second moves it to (0, 5, −10) at yaw 90.
		// That is a quarter turn at radius 10 around the origin, at the same height.
		heli.HeliSpeedAccMission = 90f;
		heli.transform.position = new Vector3(10f, 5f, 0f);
		Host.Run(1f);
		Assert.Equal(0f, heli.transform.position.x, 3);
		Assert.Equal(-10f, heli.transform.position.z, 3);
		Assert.Equal(5f, heli.transform.position.y, 3);
		Assert.Equal(90f, heli.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void LightsBlinkAndRainTogglesWithItsSplashes()
	{
		PlayerPrefs.SetInt("LevelNumber", 1);
		Host.Load(Game);
		// The first frame turns the light off, and after that it flips every 0.5 seconds.
		Renderer light = Get<onoff_script>().GetComponent<Renderer>();
		Host.Frame();
		Assert.False(light.enabled);
		Host.Run(0.5f);
		Assert.True(light.enabled);
		Host.Run(0.5f);
		Assert.False(light.enabled);

		raining rain = Get<raining>();
		// rain flips the emission of both rain1 and bounce1. From the starting state, the first
		// call turns them off.
		rain.rain();
		Assert.False(rain.rain1.enableEmission);
		Assert.False(rain.bounce1.enableEmission);
		rain.rain();
		Assert.True(rain.rain1.enableEmission);
		Assert.True(rain.bounce1.enableEmission);
	}

	[Fact]
	public void DoorOpensWhenSomethingArrives()
	{
		Level(1);
		Animator door = Get<dooranimation>().GetComponent<Animator>();
		Assert.False(door.enabled);
		// An object tagged truck entering the trigger enables the door animator.
		Send(door, "OnTriggerEnter", Zone("truck"));
		Assert.True(door.enabled);
	}

	/// <summary>
	/// Each row pairs a machinery script with the name of the vehicle it watches. The animator
	/// turns on at speed 3, stays on at 2 and turns off at 1.
	/// </summary>
	[Theory]
	[InlineData(typeof(chain), "drill")]
	[InlineData(typeof(roller1), "krn")]
	[InlineData(typeof(roller12), "rcm")]
	[InlineData(typeof(roller123), "Road")]
	[InlineData(typeof(rollerscrpt), "ROLLER")]
	public void MachineryAnimatesWhileItsVehicleIsFasterThanTwo(Type script, string vehicle)
	{
		Level(1);
		Animator animator = Host.Objects.Single(o => o.GetComponent<MonoBehaviour>()?.GetType() == script).GetComponent<Animator>();
		RCC_CarControllerV3 car = GameObject.Find(vehicle).GetComponent<RCC_CarControllerV3>();
		Assert.False(animator.enabled);
		car.speed = 3f;
		Host.Frame();
		Assert.True(animator.enabled);
		car.speed = 2f;
		Host.Frame();
		Assert.True(animator.enabled);
		car.speed = 1f;
		Host.Frame();
		Assert.False(animator.enabled);
	}

	[Fact]
	public void SliderSwingsToAndFro()
	{
		Level(1);
		Slider slider = Get<testsc>().slider;
		// After 1.48 seconds the slider stands at 0.5.
		Host.Run(1.48f);
		Assert.Equal(0.5f, slider.value, 3);
	}

	[Fact]
	public void WalkerHeadsForTheParkingAndHidesThere()
	{
		Level(1);
		walk walker = Get<walk>();
		// With parking moved to (10, 0, 10), the walker faces yaw 45 after one frame. Touching the
		// parking collider hides the walker and disables its box collider.
		GameObject.FindWithTag("parkingtag").transform.position = new Vector3(10f, 0f, 10f);
		Host.Frame();
		Assert.Equal(45f, walker.transform.eulerAngles.y, 3);
		Send(walker, "OnTriggerEnter", GameObject.FindWithTag("parkingtag").AddComponent<BoxCollider>());
		Assert.False(walker.gameObject.activeSelf);
		Assert.False(walker.GetComponent<BoxCollider>().enabled);
	}

	/// <summary>
	/// Gathers every hosted object with exactly this name, used to count clones.
	/// </summary>
	static GameObject[] Copies(string name)
	{
		return Host.Objects.Where(o => o.name == name).ToArray();
	}
}
