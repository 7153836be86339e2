// The start: plays the engine's part for the game in src/ (see README).
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.build_settings.AddRange(new[] { "Boot", "MainMenu", "Levels_A", "Levels_B", "Levels_C", "Levels_D", "Levels_E", "Levels_F" });
		Engine.Build(() => new GameObject("Controller", typeof(AudioSource), typeof(Controller)));
		Engine.Run(5);
		Console.WriteLine("money " + Controller.money);
	}
}
