// The start, standing in for the Unity player: registers the scenes, loads the first, then runs typed commands.
using System;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		/// <summary>Registers every scene, builds the first and runs its first frame.</summary>
		public static void Start(string scene)
		{
			Scenes.Register();
			Engine.pendingLoad = scene;
			Engine.Load();
			Engine.Frame();
		}

		public static void Main(string[] args)
		{
			Start(args.Length > 0 ? args[0] : "MainMenu");
			string line;
			while ((line = Console.ReadLine()) != null && Commands.Run(line)) { }
		}
	}
}
