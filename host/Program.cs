/*
 * Runs the game from a text console. It starts the scene table, then turns each input line into a
 * timed wait, a button press, a key press or a printout of what the last frame drew.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. Loads level 0, then reads commands from standard input, one
/// a line: wait S, click NAME, key NAME, look, quit.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Start(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line.Trim());
		PlayerPrefs.Save();
	}

	public static void Command(string line)
	{
		// Only the first space splits the line, so "click dk now" gives the argument "dk now".
		var words = line.Split(' ', 2);
		var argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "": break;
			// Frames run at 50 a second, so "wait 1.5" runs 75 frames; an argument that is not a
			// number throws, and nothing here catches it.
			case "wait": Engine.Run(float.Parse(argument, CultureInfo.InvariantCulture)); break;
			case "click":
				if (!Engine.Click(argument)) Console.WriteLine("nothing named " + argument + " was drawn");
				break;
			case "key": Engine.Key(argument); break;
			case "look": Look(); break;
			case "quit": Engine.quit = true; break;
			default: Console.WriteLine("commands: wait S, click NAME, key NAME, look, quit"); break;
		}
	}

	static void Look()
	{
		Console.WriteLine($"level {Application.loadedLevel} {Application.loadedLevelName}");
		foreach (var item in Engine.gui)
			Console.WriteLine($"  {item.kind} {item.rect} {item.content}" + (item.angle != 0 ? $" rotated {item.angle:0.#}" : ""));
		foreach (var texture in Engine.All<GUITexture>()) Console.WriteLine($"  GUITexture {texture.name} {texture.pixelInset}");
		foreach (var renderer in Engine.All<Renderer>()) Console.WriteLine($"  Renderer {renderer.name} {renderer.material.mainTexture?.name}");
		foreach (var camera in Engine.All<Camera>()) Console.WriteLine($"  Camera {camera.name} at {camera.transform.position}");
	}
}
