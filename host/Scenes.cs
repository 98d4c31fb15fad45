/*
 * Builds each level's objects in code and registers the builders with the engine, so the scripts
 * find the names, tags and components they look up. Start resets the engine first, registers seven
 * builders, and loads level 0; the order of registration fixes each level's index. A builder runs
 * only when the engine loads its level. Each camera gets the MainCamera tag so that the engine's
 * Camera.main can pick one.
 */
using UnityEngine;

/// <summary>
/// The scene table: the engine loads these by index or name. Unity's scene files are not here, so
/// each scene's objects are built in code; their art is blank placeholders.
/// </summary>
public static class Scenes
{
	static readonly string[] bikes = { "Dungasti", "Yawachi", "Seykuzi", "Howden", "Pankrol", "Kowste" };
	static readonly string[] rivals = { "TisubhiE", "BokaweE", "CahovellE", "SpedasE", "LapelliniE", "FerrastiE" };

	/// <summary>A fresh engine with this table and the given prefs file, at level 0.</summary>
	public static void Start(string prefsPath)
	{
		Engine.Reset(prefsPath);
		// The order of registration is the level index: menu 0, garage 1, map 2, starter 3,
		// afterraace 4, movie 5, preloader 6. Reset must come before it, because Reset empties the
		// table.
		Engine.Register("menu", Menu);
		Engine.Register("garage", Garage);
		Engine.Register("map", Map);
		Engine.Register("starter", Starter);
		Engine.Register("afterraace", Afterraace);
		Engine.Register("movie", Movie);
		Engine.Register("preloader", Preloader);
		Engine.LoadLevel(0);
	}

	static GameObject Camera(string name)
	{
		// All three movie cameras carry this tag, so whichever is first among the active ones is
		// the main camera.
		var camera = new GameObject(name) { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		return camera;
	}

	static void Menu()
	{
		Camera("Main Camera");
		var title = new GameObject("title");
		title.AddComponent<Textures>().isTitle = true;
		title.AddComponent<inceput>();
		var activity = new GameObject("Activity");
		activity.AddComponent<activity>();
		activity.AddComponent<AudioSource>();
		new GameObject("exit").AddComponent<exit>();
		var ui = new GameObject("ui");
		ui.AddComponent<status>();
		ui.AddComponent<GUITexture>();
		new GameObject("AdmobBanner").AddComponent<AdmobBanner>();
	}

	static void Garage()
	{
		Camera("Main Camera");
		new GameObject("light");
		new GameObject("showroom").AddComponent<CameraBehaviour>();
	}

	static void Map()
	{
		Camera("Main Camera");
		new GameObject("carbon").AddComponent<GUITexture>();
	}

	/// <summary>The race: the player's bikes in lane 0 and the rivals in lane 5 at the start line, the finish 400 down the track.</summary>
	static void Starter()
	{
		var main = Camera("Main Camera");
		var finishcam = Camera("finishcam");
		finishcam.transform.position = new Vector3(20, 5, 281);
		foreach (var name in bikes)
		{
			// Each bike in the player's list is tagged "me" and gets the riding script and a sound
			// source; the rivals below get neither.
			var bike = Bike(name, 0);
			bike.tag = "me";
			bike.AddComponent<CarBehaviour>();
			bike.AddComponent<AudioSource>();
		}
		foreach (var name in rivals) Bike(name, 5);
		new GameObject("player").AddComponent<carGo>();
		new GameObject("starter").AddComponent<EnemyBehaviour>();
		new GameObject("Gars").AddComponent<Gears>().camera1 = main;
		var line = new GameObject("finish");
		// With trigger depth 1 against a bike's depth 3, half their sum is 2, so a bike whose z is
		// 279 to 283 touches the line if it is also within 10.5 across and 11 up.
		line.transform.position = new Vector3(2.5f, 0, 281);
		var trigger = line.AddComponent<Collider>();
		trigger.isTrigger = true;
		trigger.size = new Vector3(20, 20, 1);
		var finish = line.AddComponent<finish>();
		finish.camera1 = main;
		finish.camera2 = finishcam;
		var smoke = new GameObject("smoke");
		smoke.AddComponent<fum>();
		smoke.AddComponent<ParticleSystem>();
		// Each gauge is a GUITexture with a Textures script, and each has a different one of its
		// flags set.
		Gauge("rpm").isRpm = true;
		Gauge("lrpm").isLRpm = true;
		Gauge("rrpm").isRRpm = true;
		Gauge("dshift").isDShift = true;
		var cork = new GameObject("cork");
		cork.AddComponent<GUITexture>();
		cork.AddComponent<cork>();
	}

	static GameObject Bike(string name, float lane)
	{
		var bike = new GameObject(name);
		bike.transform.position = new Vector3(lane, 0, -119);
		// An x of 270 is the level pose that the race test expects the bike to settle back to
		// after a wheelie.
		bike.transform.eulerAngles = new Vector3(270, 0, 0);
		bike.AddComponent<Collider>().size = new Vector3(1, 2, 3);
		// The wheels are separate objects that are not parented to the bike, named with the bike's
		// name appended, e.g. "wheelfKowste".
		new GameObject("wheelf" + name);
		new GameObject("wheelb" + name);
		return bike;
	}

	static Textures Gauge(string name)
	{
		var gauge = new GameObject(name);
		gauge.AddComponent<GUITexture>();
		return gauge.AddComponent<Textures>();
	}

	static void Afterraace()
	{
		Camera("Main Camera");
		new GameObject("rezultat").AddComponent<Renderer>();
	}

	static void Movie()
	{
		var camera1 = Camera("camera1");
		var camera2 = Camera("camera2");
		var camera3 = Camera("camera3");
		new GameObject("man");
		var director = new GameObject("control");
		var control = director.AddComponent<control>();
		director.AddComponent<AudioSource>();
		control.camera1 = camera1;
		control.camera2 = camera2;
		control.camera3 = camera3;
	}

	static void Preloader()
	{
		Camera("Main Camera");
		new GameObject("icon").AddComponent<icon>();
		new GameObject("prel").AddComponent<prel>();
		var music = new GameObject("Music");
		music.AddComponent<Music>();
		music.AddComponent<AudioSource>();
	}
}
