// Stand-in for the game engine (UnityEngine): the host's side. It holds the scenes in build order
// with a builder each, runs the frame loop, presses keys, and resets everything between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// One frame, in seconds, before Time.timeScale.
		/// </summary>
		public const float Step = 0.02f;
		const double Early = 1e-6;
		const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// The player log: Debug.Log, print and the exceptions that scripts throw.
		/// </summary>
		public static TextWriter Log = Console.Error;
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static bool QuitRequested;
		public static readonly List<string> OpenedURLs = new List<string>();

		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
		internal static int loaded = -1;

		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Timer> invokes = new List<Timer>();
		static readonly List<Timer> routines = new List<Timer>();
		static readonly List<(GameObject target, double due)> doomed = new List<(GameObject, double)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> found = new Dictionary<(Type, string, int), MethodInfo>();
		static double now;
		static int pending = -1;
		static bool building;

		class Timer
		{
			public MonoBehaviour target;
			public string method;
			public IEnumerator routine;
			public double due;
			public float repeat;
		}

		/// <summary>
		/// Every object of the loaded scene, on or off.
		/// </summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		public static void AddScene(string name, Action build)
		{
			scenes.Add((name, build));
		}

		/// <summary>
		/// Replaces the loaded scene with the one at index: its builder makes and wires the
		/// objects, then the behaviours on active objects wake.
		/// </summary>
		public static void Load(int index)
		{
			Clear();
			loaded = index;
			building = true;
			try
			{
				scenes[index].build();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject o in objects.ToArray())
			{
				Wake(o);
			}
		}

		/// <summary>
		/// One frame: Start where due, Update, due invokes and coroutines, due destroys, then a
		/// requested scene.
		/// </summary>
		public static void Frame()
		{
			now += Time.deltaTime;
			MonoBehaviour[] scripts = behaviours.ToArray();
			foreach (MonoBehaviour b in scripts)
			{
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in scripts)
			{
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					Call(b, "Update");
				}
			}
			foreach (Timer t in invokes.ToArray())
			{
				if (t.due <= now + Early && invokes.Contains(t))
				{
					if (t.repeat < 0f)
					{
						invokes.Remove(t);
					}
					t.due += t.repeat;
					Call(t.target, t.method);
				}
			}
			foreach (Timer t in routines.ToArray())
			{
				if (t.due <= now + Early && routines.Contains(t))
				{
					Resume(t);
				}
			}
			foreach ((GameObject target, double due) d in doomed.ToArray())
			{
				if (d.due <= now + Early)
				{
					doomed.Remove(d);
					Remove(d.target);
				}
			}
			released.Clear();
			if (pending >= 0)
			{
				int index = pending;
				pending = -1;
				Load(index);
			}
		}

		/// <summary>
		/// Runs frames for that many seconds of unscaled time.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
			{
				Frame();
			}
		}

		public static void Press(KeyCode key)
		{
			held.Add(key);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
			released.Add(key);
		}

		public static void Reset()
		{
			Clear();
			scenes.Clear();
			loaded = -1;
			now = 0;
			held.Clear();
			released.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			Exceptions.Clear();
			QuitRequested = false;
			OpenedURLs.Clear();
			AdLog.Clear();
			RCC_Settings.Instance = new RCC_Settings();
		}

		static void Clear()
		{
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			invokes.Clear();
			routines.Clear();
			doomed.Clear();
			pending = -1;
		}

		internal static int IndexOf(string name)
		{
			return scenes.FindIndex(s => s.name == name);
		}

		internal static void Request(int index, string name)
		{
			if (index < 0 || index >= scenes.Count)
			{
				Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pending = index;
		}

		internal static void Add(GameObject o)
		{
			objects.Add(o);
		}

		internal static IEnumerable<GameObject> Active()
		{
			return objects.Where(o => o.activeInHierarchy);
		}

		internal static void Register(MonoBehaviour b)
		{
			behaviours.Add(b);
		}

		/// <summary>
		/// Awake, once, for the behaviours of an active object, unless a builder is still wiring.
		/// </summary>
		internal static void Wake(GameObject o)
		{
			if (building || !o.activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
			{
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
			}
		}

		/// <summary>
		/// Calls a script's method by name; an exception is written to the player log and play
		/// goes on.
		/// </summary>
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			var key = (b.GetType(), name, args.Length);
			if (!found.TryGetValue(key, out MethodInfo method))
			{
				found[key] = method = b.GetType().GetMethods(Methods)
					.Where(m => m.Name == name && m.GetParameters().Length <= args.Length)
					.OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
			}
			if (method == null)
			{
				return null;
			}
			try
			{
				return method.Invoke(b, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Exceptions.Add(e.InnerException);
				Log.WriteLine(e.InnerException);
				return null;
			}
		}

		internal static void Schedule(MonoBehaviour b, string method, float time, float repeat)
		{
			invokes.Add(new Timer { target = b, method = method, due = now + time, repeat = repeat });
		}

		internal static void CancelInvokes(MonoBehaviour b)
		{
			invokes.RemoveAll(t => t.target == b);
		}

		/// <summary>
		/// A coroutine runs at once up to its first yield; WaitForSeconds waits scaled time, any
		/// other yield a frame.
		/// </summary>
		internal static void StartCoroutine(MonoBehaviour b, IEnumerator routine)
		{
			Timer t = new Timer { target = b, routine = routine };
			routines.Add(t);
			Resume(t);
		}

		static void Resume(Timer t)
		{
			bool more;
			try
			{
				more = t.routine.MoveNext();
			}
			catch (Exception e)
			{
				Exceptions.Add(e);
				Log.WriteLine(e);
				more = false;
			}
			if (!more)
			{
				routines.Remove(t);
				return;
			}
			t.due = now + (t.routine.Current is WaitForSeconds w ? w.seconds : 0f);
		}

		internal static void DestroyLater(GameObject target, float t)
		{
			if (target == null)
			{
				return;
			}
			doomed.Add((target, now + t));
		}

		static void Remove(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
			behaviours.RemoveAll(b => b.gameObject == o);
			invokes.RemoveAll(i => i.target.gameObject == o);
			routines.RemoveAll(i => i.target.gameObject == o);
		}
	}
}
