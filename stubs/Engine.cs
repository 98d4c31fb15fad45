// Stand-in for the Unity engine: the scene table, level loading and the frame loop that sends the
// scripts their messages. host/ registers the scenes and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record GuiItem(string kind, Rect rect, string content, float angle);

	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static int level = -1, pending = -1;
		internal static string click, key;
		/// <summary>What the last frame's OnGUI pass drew, in order.</summary>
		public static readonly List<GuiItem> gui = new List<GuiItem>();
		public static bool quit;

		public static void Register(string name, Action build) => scenes.Add((name, build));

		internal static string LevelName => level < 0 ? "" : scenes[level].name;

		internal static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

		/// <summary>A fresh engine: no scenes, no objects, fresh settings and prefs.</summary>
		public static void Reset(string prefsPath)
		{
			objects.Clear(); coroutines.Clear(); scenes.Clear(); touching.Clear(); started.Clear(); gui.Clear();
			level = pending = -1; click = key = null; quit = false;
			Time.timeScale = 1f;
			GUI.skin = new GUISkin();
			PlayerPrefs.Open(prefsPath);
		}

		public static IEnumerable<T> All<T>() where T : Component =>
			objects.Where(o => o.active).SelectMany(o => o.components.OfType<T>()).ToList();

		/// <summary>Builds the level's objects, then sends Awake to each, then Main.</summary>
		public static void LoadLevel(int index)
		{
			pending = -1;
			objects.RemoveAll(o => !o.persistent);
			coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
			started.RemoveWhere(c => !objects.Contains(c.gameObject));
			touching.Clear();
			level = index;
			int first = objects.Count;
			scenes[index].build();
			var fresh = objects.Skip(first).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var c in fresh) Send(c, "Awake");
			foreach (var c in fresh) Send(c, "Main");
		}

		/// <summary>One frame: Start where due, Update, coroutines, triggers, OnGUI, then a pending LoadLevel.</summary>
		public static void Frame()
		{
			var behaviours = All<MonoBehaviour>();
			foreach (var c in behaviours)
				if (started.Add(c) && Send(c, "Start") is IEnumerator routine) c.StartCoroutine(routine);
			foreach (var c in behaviours) Send(c, "Update");
			foreach (var (owner, routine) in coroutines.ToList())
				if (objects.Contains(owner.gameObject) && !Step(owner, routine)) coroutines.Remove((owner, routine));
			Triggers();
			gui.Clear();
			foreach (var c in All<MonoBehaviour>())
			{
				GUI.angle = 0;
				Send(c, "OnGUI");
			}
			key = null;
			if (pending >= 0) LoadLevel(pending);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 50) && !quit; i++) Frame();
		}

		/// <summary>Presses the button showing this name in the next frame; false when none was drawn.</summary>
		public static bool Click(string name)
		{
			click = name;
			Frame();
			bool pressed = click == null;
			click = null;
			return pressed;
		}

		public static void Key(string name)
		{
			key = name;
			Frame();
		}

		internal static bool Step(MonoBehaviour owner, IEnumerator routine)
		{
			try { return routine.MoveNext(); }
			catch (Exception e) { Report(owner, "coroutine", e); return false; }
		}

		static void Triggers()
		{
			var colliders = All<Collider>();
			foreach (var trigger in colliders.Where(c => c.isTrigger))
				foreach (var other in colliders.Where(c => c != trigger))
				{
					if (!Overlap(trigger, other)) touching.Remove((trigger, other));
					else if (touching.Add((trigger, other)))
						foreach (var c in trigger.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(c, "OnTriggerEnter", other);
				}
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
			return Math.Abs(d.x) <= s.x && Math.Abs(d.y) <= s.y && Math.Abs(d.z) <= s.z;
		}

		/// <summary>Calls the script's message, public or not, if it has one and its object is active.</summary>
		static object Send(MonoBehaviour c, string message, params object[] args)
		{
			if (!c.gameObject.active || !objects.Contains(c.gameObject)) return null;
			if (!messages.TryGetValue((c.GetType(), message), out var method))
				messages[(c.GetType(), message)] = method = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
			try { return method?.Invoke(c, args); }
			catch (TargetInvocationException e) { Report(c, message, e.InnerException); return null; }
		}

		static void Report(MonoBehaviour c, string message, Exception e) =>
			Console.WriteLine($"{c.GetType().Name}.{message}: {e.GetType().Name}: {e.Message}");
	}
}
