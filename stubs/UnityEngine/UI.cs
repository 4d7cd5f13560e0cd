// Stand-in for Unity's UI: Text, Image, Button, Slider, and Sprite as a named blank placeholder.
using System;

namespace UnityEngine
{
	public class Sprite : Object { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	/// <summary>Its handlers are what a scene wires to it: down, then up and click.</summary>
	public class Button : Behaviour
	{
		public bool interactable = true;
		internal Action down, up, click;
	}

	public class Slider : Behaviour
	{
		float v;
		public float minValue = 0, maxValue = 1;
		public float value { get { return v; } set { v = Math.Clamp(value, minValue, maxValue); } }
	}
}
