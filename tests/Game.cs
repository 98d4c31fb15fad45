using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test: fresh prefs, a fresh engine with the host's scene table, printed lines captured.</summary>
public abstract class Game : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	protected Game()
	{
		File.Delete(prefs);
		Console.SetOut(output);
		WWW.root = Path.Combine(AppContext.BaseDirectory, "www");
		carGo.sped = EnemyBehaviour.sped = 0;
		carGo.gear = EnemyBehaviour.gear = 1;
		Scenes.Start(prefs);
	}

	public void Dispose() => File.Delete(prefs);

	protected string Printed => output.ToString();
	protected static int Level => Application.loadedLevel;
	protected static void Frame() => Engine.Frame();
	protected static void Wait(float seconds) => Engine.Run(seconds);
	protected static void Go(int level) => Engine.LoadLevel(level);
	protected static void Click(string name) => Assert.True(Engine.Click(name), "no button " + name);
	protected static bool Drawn(string content) => Engine.gui.Any(g => g.content == content);
	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	/// <summary>The menu of a second start (the preloader already seen), one frame in.</summary>
	protected static void Menu()
	{
		PlayerPrefs.SetInt("preloader", 1);
		Frame();
	}

	/// <summary>A race on a track with the bike bought, by way of the garage and the track picker.</summary>
	protected static void Race(string bike, string track, int xp = 0)
	{
		Menu();
		PlayerPrefs.SetString("car", bike);
		PlayerPrefs.SetInt("xp", xp);
		Go(1);
		Frame();
		Go(2);
		Click(track);
		Go(3);
	}
}
