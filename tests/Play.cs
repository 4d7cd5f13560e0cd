using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh at a scene, runs the player's commands and reads what they printed.</summary>
static class Play
{
	static StringWriter output;

	static List<(FieldInfo field, object value)> initial;

	/// <summary>Puts every static of the engine and the game back as it was at first (collections emptied), then starts the player at that scene.</summary>
	public static string Start(string scene)
	{
		initial ??= new[] { typeof(GameObject).Assembly, typeof(GamePlay_Script).Assembly }
			.SelectMany(a => a.GetTypes()).Where(t => !t.Name.Contains('<') && !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral).Select(f => (f, f.GetValue(null))).ToList();
		foreach (var (field, value) in initial)
		{
			field.SetValue(null, value);
			value?.GetType().GetMethod("Clear", Type.EmptyTypes)?.Invoke(value, null);
		}
		Engine.output = output = new StringWriter();
		Player.Program.Start(scene);
		return Take();
	}

	/// <summary>Runs the commands; returns what was printed since the last call.</summary>
	public static string Do(params string[] lines)
	{
		foreach (var line in lines) Player.Commands.Run(line);
		return Take();
	}

	static string Take()
	{
		string s = output.ToString();
		output.GetStringBuilder().Clear();
		return s;
	}

	/// <summary>Moves the object onto another one's position, offset along z.</summary>
	public static string Onto(string name, string target, float dz = 3)
	{
		Vector3 p = Obj(target).transform.position;
		return Do(FormattableString.Invariant($"move {name} {p.x} {p.y} {p.z + dz}"));
	}

	/// <summary>Pays for the item by the tests' own code: the store reports the purchase, then an inventory that holds it.</summary>
	public static void Pay(string sku)
	{
		Raise("purchaseSucceededEvent", new OnePF.Purchase { Sku = sku });
		Raise("queryInventorySucceededEvent", new OnePF.Inventory(new OnePF.Purchase { Sku = sku }));
	}

	public static void Raise(string evt, params object[] args)
	{
		((Delegate)typeof(OnePF.OpenIABEventManager).GetField(evt, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))?.DynamicInvoke(args);
	}

	public static GameObject Obj(string name) { return Engine.objects.First(o => o.name == name); }
	public static T Get<T>(string name) where T : class { return Obj(name).GetComponent<T>(); }
	public static float Y(string name) { return Obj(name).transform.position.y; }

	/// <summary>Starts a level and plays through its loading screen and objective to the HUD.</summary>
	public static string Level(string scene)
	{
		Start(scene);
		return Do("wait 5", "click OK", "wait 2.5");
	}
}
