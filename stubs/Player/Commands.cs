// The player's typed commands: frames, touches, keys, clicks and what the device shows. It holds no game rule.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	public static class Commands
	{
		/// <summary>Runs one command line; false once the player should end.</summary>
		public static bool Run(string line)
		{
			Engine.Print("> " + line);
			var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (a.Length == 0) return true;
			string name = string.Join(" ", a.Skip(1));
			try
			{
				switch (a[0])
				{
					case "load": Application.LoadLevel(a[1]); Frames(1); break;
					case "wait": Frames(Count(Num(a[1]))); break;
					case "click": Press(name, true, true); break;
					case "down": Press(name, true, false); break;
					case "up": Press(name, false, true); break;
					case "key": Key(a); break;
					case "touch": Touch(a); break;
					case "mouse": Mouse(a); break;
					case "gui": Engine.guiLabel = name; Frames(1); break;
					case "move":
						int n = a.Length;
						var go = Active(string.Join(" ", a.Skip(1).Take(n - 4)));
						if (go != null) { go.transform.position = new Vector3(Num(a[n - 3]), Num(a[n - 2]), Num(a[n - 1])); Frames(1); }
						break;
					case "show": Show(name); break;
					case "prefs": foreach (var p in PlayerPrefs.values) Engine.Print(p.Key + " = " + p.Value); break;
					case "scene":
						Engine.Print("scene " + Application.loadedLevelName + " timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
						Engine.Print("active: " + string.Join(", ", Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
						break;
					case "pause": Engine.SendToAll("OnApplicationPause", true); break;
					case "resume": Engine.SendToAll("OnApplicationPause", false); break;
					case "quit": Engine.SendToAll("OnApplicationQuit"); return false;
					default: Engine.Print("unknown command: " + a[0]); break;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
			{
				Engine.Print("bad command: " + line);
			}
			return true;
		}

		static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		/// <summary>The frames (30 a second, one at least) in the seconds given at a[i], or one frame when none are.</summary>
		static int Count(string[] a, int i) { return Count(a.Length > i ? Num(a[i]) : 0); }
		static int Count(float seconds) { return Math.Max(1, (int)Math.Round(seconds * 30)); }

		static void Frames(int count)
		{
			for (int i = count; i > 0; i--) Engine.Frame();
		}

		static GameObject Active(string name)
		{
			var go = GameObject.Find(name);
			if (go == null) Engine.Print(Engine.objects.Any(o => o.name == name) ? name + " is not active" : "unknown object: " + name);
			return go;
		}

		static void Press(string name, bool down, bool up)
		{
			var button = Active(name)?.GetComponent<Button>();
			if (button == null) return;
			if (!button.interactable) Engine.Print(name + " is not interactable");
			else
			{
				if (down) button.down?.Invoke();
				if (up) { button.up?.Invoke(); button.click?.Invoke(); }
			}
			Frames(1);
		}

		static void Key(string[] a)
		{
			if (!Enum.TryParse(a[1], true, out KeyCode key)) { Engine.Print("unknown key: " + a[1]); return; }
			Input.held.Add(key);
			Input.pressed.Add(key);
			for (int i = Count(a, 2); i > 0; i--)
			{
				Engine.Frame();
				Input.pressed.Clear();
			}
			Input.held.Remove(key);
		}

		static void Touch(string[] a)
		{
			var t = new UnityEngine.Touch { position = new Vector2(Num(a[1]), Num(a[2])), phase = TouchPhase.Began };
			for (int i = Count(a, 3); i > 0; i--)
			{
				Input.touches.Add(t);
				Engine.Frame();
				Input.touches.Clear();
				t.phase = TouchPhase.Moved;
			}
			t.phase = TouchPhase.Ended;
			Input.touches.Add(t);
			Engine.Frame();
			Input.touches.Clear();
			Engine.Frame();
		}

		static void Mouse(string[] a)
		{
			Input.mousePosition = new Vector3(Num(a[1]), Num(a[2]), 0);
			Input.mouseDown = true;
			for (int i = Count(a, 3); i > 0; i--)
			{
				Engine.Frame();
				Input.mouseDown = false;
			}
			Input.mouseUp = true;
			Engine.Frame();
			Input.mouseUp = false;
		}

		/// <summary>A line for each object of that name: active or not, position, rotation, and its components' state.</summary>
		static void Show(string name)
		{
			var all = Engine.objects.Where(o => o.name == name).ToList();
			if (all.Count == 0) Engine.Print("unknown object: " + name);
			foreach (var go in all)
				Engine.Print(name + ": " + (go.activeInHierarchy ? "active" : "inactive") + " pos " + go.transform.position + " rot " + go.transform.eulerAngles
					+ string.Concat(go.components.Select(State).Where(s => s != null).Select(s => "; " + s)));
		}

		static string State(Component c)
		{
			string n = c.GetType().Name;
			switch (c)
			{
				case Text t: return "text \"" + t.text + "\"";
				case Image i: return "sprite " + (i.sprite == null ? "none" : i.sprite.name) + " alpha " + i.color.a.ToString(CultureInfo.InvariantCulture);
				case Button b: return "interactable " + b.interactable;
				case Slider s: return "value " + s.value.ToString(CultureInfo.InvariantCulture);
				case Animation an: return "playing " + (an.playing ?? "none") + (an.enabled ? "" : " (disabled)");
				case Animator ar: return "bools " + string.Join(" ", ar.bools.Select(p => p.Key + "=" + p.Value));
				case AudioSource au: return "plays " + au.plays;
				case Renderer r: return "color " + r.material.color.r + " " + r.material.color.g + " " + r.material.color.b;
				case Behaviour b: return n + (b.enabled ? " enabled" : " disabled");
				default: return null;
			}
		}
	}
}
