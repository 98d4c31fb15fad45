// Stand-in for the Unity engine's services: screen, time, input, saved prefs, levels and the
// network. The prefs file and the www folder are settings (see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width => 800;
		public static int height => 480;
	}

	/// <summary>50 frames per second of game time.</summary>
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime => 0.02f * timeScale;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		/// <summary>True in the frame after the host queues that key.</summary>
		public static bool GetKeyDown(string name) => Engine.key == name;

		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
	}

	public static class Application
	{
		public static int loadedLevel => Engine.level;
		public static string loadedLevelName => Engine.LevelName;

		/// <summary>Carried out at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.pending = index;

		public static void LoadLevel(string name) => LoadLevel(Engine.IndexOf(name));

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit()
		{
			Console.WriteLine("Quit");
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}

	/// <summary>Ints and strings kept in a plain text file, a line a key: name, kind (i or s), value.</summary>
	public static class PlayerPrefs
	{
		public static string path;
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void Open(string file)
		{
			path = file;
			prefs.Clear();
			if (!File.Exists(path)) return;
			foreach (var parts in File.ReadAllLines(path).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3))
				prefs[parts[0]] = parts[1] == "i" ? int.Parse(parts[2]) : parts[2];
		}

		public static void Save() =>
			File.WriteAllLines(path, prefs.Select(p => p.Key + (p.Value is int ? "\ti\t" : "\ts\t") + p.Value));

		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteKey(string key) => prefs.Remove(key);
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";
	}

	public static class Handheld
	{
		public static void Vibrate() => Console.WriteLine("Vibrate");
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>min to max - 1.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>The network: text comes from &lt;root&gt;/&lt;host&gt;/&lt;path&gt;, images are blank placeholders.</summary>
	public sealed class WWW
	{
		public static string root = Environment.GetEnvironmentVariable("WWW_ROOT") ?? "stubs/www";
		readonly Uri url;

		/// <summary>An empty or malformed url is an error: no text, and a texture with no name.</summary>
		public WWW(string url) => Uri.TryCreate(url, UriKind.Absolute, out this.url);

		public string text
		{
			get
			{
				var file = url == null ? "" : Path.Combine(root, url.Host, url.AbsolutePath.TrimStart('/'));
				return File.Exists(file) ? File.ReadAllText(file) : "";
			}
		}

		public Texture2D texture => new Texture2D { name = Path.GetFileNameWithoutExtension(url?.AbsolutePath ?? "") };
	}
}
