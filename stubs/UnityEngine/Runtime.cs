// Stand-in for the game engine (UnityEngine): time, saved settings, keys, scenes, the app and the
// player log.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// The host's fixed frame step, scaled.
		/// </summary>
		public static float deltaTime => Host.Step * timeScale;
	}

	/// <summary>
	/// Saved settings, kept in memory; an unset key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Host.held.Contains(key);
		}

		/// <summary>
		/// True during the frame in which the key was released.
		/// </summary>
		public static bool GetKeyUp(KeyCode key)
		{
			return Host.released.Contains(key);
		}
	}

	public static class Application
	{
		public static int loadedLevel => Host.loaded;

		public static void LoadLevel(string name)
		{
			Host.Request(Host.IndexOf(name), name);
		}

		public static void LoadLevel(int index)
		{
			Host.Request(index, index.ToString());
		}

		public static void Quit()
		{
			Host.QuitRequested = true;
			Debug.Log("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			Host.OpenedURLs.Add(url);
			Debug.Log("Application.OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Log.WriteLine(message);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class HideInInspector : System.Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			Application.LoadLevel(sceneBuildIndex);
		}
	}
}
