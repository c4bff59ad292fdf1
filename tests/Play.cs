using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh save with the example's scenes, and ends with no script having
/// thrown.
/// </summary>
public abstract class Play : IDisposable
{
	protected const int Loading = 0, Menu = 1, Game = 2;

	protected Play()
	{
		Host.Reset();
		Host.Log = TextWriter.Null;
		Scenes.Register();
		UnityAdsRewardedButton.rewar = false;
		PauseSetting.AdmobSplash = false;
		PauseSetting.levelbool = false;
		updownsc.up = false;
		updownsc.down = false;
	}

	public void Dispose()
	{
		Assert.Empty(Host.Exceptions);
	}

	protected static void Open(int scene)
	{
		Host.Load(scene);
		Host.Frame();
	}

	/// <summary>
	/// The Game scene for a level, after its first frame.
	/// </summary>
	protected static GamePoint Level(int level)
	{
		PlayerPrefs.SetInt("LevelNumber", level);
		Open(Game);
		return Get<GamePoint>();
	}

	protected static T Get<T>() where T : Component
	{
		return Scenes.Get<T>();
	}

	/// <summary>
	/// A trigger zone or object with that tag, as the level lays them out.
	/// </summary>
	protected static Collider Zone(string tag)
	{
		BoxCollider zone = new GameObject(tag) { tag = tag }.AddComponent<BoxCollider>();
		zone.isTrigger = true;
		return zone;
	}

	protected static void Send(Component to, string message, object value)
	{
		to.gameObject.SendMessage(message, value);
	}

	/// <summary>
	/// Stays in the zone for that many seconds, a physics message each frame.
	/// </summary>
	protected static void Stay(Component who, Collider zone, float seconds)
	{
		for (int i = (int)Math.Round(seconds / Host.Step); i > 0; i--)
		{
			Send(who, "OnTriggerStay", zone);
			Host.Frame();
		}
	}
}
