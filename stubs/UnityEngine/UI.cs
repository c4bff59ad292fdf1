// Stand-in for the game engine's UI (UnityEngine.UI): each widget keeps its value; nothing is drawn.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : Behaviour
	{
		float fill = 1f;

		public Sprite sprite { get; set; }

		public float fillAmount
		{
			get => fill;
			set => fill = Math.Clamp(value, 0f, 1f);
		}
	}

	public class Slider : Behaviour
	{
		float current;

		/// <summary>
		/// Changing minValue or maxValue here leaves the current value as it was, unlike Unity's
		/// Slider, which clamps it again to the new range.
		/// </summary>
		public float minValue { get; set; }
		public float maxValue { get; set; } = 1f;

		public float value
		{
			get => current;
			// Math.Clamp throws when minValue exceeds maxValue, and no change event fires, unlike
			// Unity's Slider.
			set => current = Math.Clamp(value, minValue, maxValue);
		}
	}

	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Scrollbar : Behaviour
	{
		float current;

		public float value
		{
			get => current;
			set => current = Math.Clamp(value, 0f, 1f);
		}
	}
}
