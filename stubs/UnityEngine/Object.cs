// Stand-in for the game engine (UnityEngine): objects, components and behaviours, kept in memory
// and driven by Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		/// <summary>
		/// The object goes at the end of the frame in which t scaled seconds have passed; the game
		/// destroys whole objects only.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Host.DestroyLater((GameObject)obj, t);
		}

		/// <summary>
		/// Copies the object of original with copies of its components, placed at position with
		/// no turn (identity, the only rotation there is here).
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = source.Clone(position);
			if (original is GameObject)
			{
				return (T)(Object)copy;
			}
			return (T)(Object)copy.components.First(c => c.GetType() == original.GetType());
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed;

		/// <summary>
		/// Turning an object on wakes the behaviours on it that have not woken yet.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			Host.Wake(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			Attach(component);
			Host.Wake(this);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Calls the method of that name, with value or without, on every behaviour of an active
		/// object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			if (!activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
			{
				Host.Call(behaviour, methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			return Host.Active().FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Host.Active().FirstOrDefault(o => o.tag == tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.Active().Where(o => o.tag == tag).ToArray();
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Host.Register(behaviour);
			}
		}

		internal GameObject Clone(Vector3 position)
		{
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag, active = false };
			copy.transform.position = position;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1))
			{
				copy.Attach(component.Copy());
			}
			copy.SetActive(active);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public string tag
		{
			get => gameObject.tag;
			set => gameObject.tag = value;
		}

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>
	/// The base of every script. Host sends it Awake, Start, Update and the physics messages, and
	/// finds their methods by name, private or not.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Host.Schedule(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.Schedule(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			Host.CancelInvokes(this);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Host.Call(this, methodName));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}

	/// <summary>
	/// Position, turn and scale. Objects have no parents here, so the local values are the world
	/// ones. The turn is kept as Euler angles, read back within 0 to 360 as the engine does.
	/// </summary>
	public class Transform : Component
	{
		const float Radians = (float)(Math.PI / 180.0);
		Vector3 euler;

		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Vector3 localPosition
		{
			get => position;
			set => position = value;
		}

		public Vector3 eulerAngles
		{
			get => new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z));
			set => euler = value;
		}

		public Vector3 localEulerAngles
		{
			get => eulerAngles;
			set => eulerAngles = value;
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position += Turn(translation);
		}

		public void Rotate(Vector3 eulers)
		{
			euler += eulers;
		}

		/// <summary>
		/// Swings the position about the axis through point; the game turns about the up axis,
		/// about which the turn adds to the Euler angles as they stand.
		/// </summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Vector3 offset = position - point;
			float a = angle * Radians, cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
			Vector3 cross = new Vector3(axis.y * offset.z - axis.z * offset.y, axis.z * offset.x - axis.x * offset.z, axis.x * offset.y - axis.y * offset.x);
			float dot = axis.x * offset.x + axis.y * offset.y + axis.z * offset.z;
			position = point + offset * cos + cross * sin + axis * (dot * (1f - cos));
			euler += axis * angle;
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
			euler = new Vector3(-(float)Math.Atan2(d.y, flat) / Radians, (float)Math.Atan2(d.x, d.z) / Radians, 0f);
		}

		/// <summary>
		/// Turns a local direction into the world: about z, then x, then y, as the engine does.
		/// </summary>
		Vector3 Turn(Vector3 v)
		{
			float cz = (float)Math.Cos(euler.z * Radians), sz = (float)Math.Sin(euler.z * Radians);
			float cx = (float)Math.Cos(euler.x * Radians), sx = (float)Math.Sin(euler.x * Radians);
			float cy = (float)Math.Cos(euler.y * Radians), sy = (float)Math.Sin(euler.y * Radians);
			v = new Vector3(v.x * cz - v.y * sz, v.x * sz + v.y * cz, v.z);
			v = new Vector3(v.x, v.y * cx - v.z * sx, v.y * sx + v.z * cx);
			return new Vector3(v.x * cy + v.z * sy, v.y, v.z * cy - v.x * sy);
		}

		static float Wrap(float angle)
		{
			float r = angle % 360f;
			return r < 0f ? r + 360f : r;
		}
	}
}
