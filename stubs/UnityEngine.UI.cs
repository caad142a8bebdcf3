// Stand-in for Unity's UI components (UnityEngine.UI): only the members that the scripts call.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		float current;
		float max = 1;

		public float minValue;

		// Kept within minValue..maxValue, as in Unity.
		public float value
		{
			get { return current; }
			set { current = Math.Clamp(value, minValue, max); }
		}

		public float maxValue
		{
			get { return max; }
			set { max = value; this.value = current; }
		}
	}
}
