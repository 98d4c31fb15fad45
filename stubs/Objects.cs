// Stand-in for the Unity engine: objects, components and the blank art placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Removes an object from the scene; null is ignored.</summary>
		public static void Destroy(Object obj)
		{
			// Only a GameObject is removed, and at once; a component passed here is ignored,
			// whereas Unity removes that component and delays any destroy to the end of the frame.
			if (obj is GameObject o) Engine.objects.Remove(o);
		}

		/// <summary>Keeps the object (a component means its object) across level loads.</summary>
		public static void DontDestroyOnLoad(Object target) =>
			((target as Component)?.gameObject ?? (GameObject)target).persistent = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		public bool active = true;
		public string tag = "Untagged";

		/// <summary>A new object joins the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>Adds a component; a script's null art fields get placeholders named after the field.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			foreach (var f in typeof(T).GetFields())
			{
				var type = f.FieldType == typeof(Texture) ? typeof(Texture2D) : f.FieldType;
				// Unity leaves unassigned fields like these null; here each null Texture,
				// Texture2D, Font or AudioClip field gets a blank instance named after the field,
				// so a field named icon is drawn as "icon".
				if (f.GetValue(c) == null && (type == typeof(Texture2D) || type == typeof(Font) || type == typeof(AudioClip)))
				{
					var art = (Object)Activator.CreateInstance(type);
					art.name = f.Name;
					f.SetValue(c, art);
				}
			}
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Transform transform => GetComponent<Transform>();
		public Camera camera => GetComponent<Camera>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public GameObject gameObject => this;

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.active && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public bool active { get => gameObject.active; set => gameObject.active = value; }
		public Transform transform => gameObject.transform;
		public Camera camera => gameObject.camera;
		public AudioSource audio => gameObject.audio;
		public Renderer renderer => gameObject.renderer;
		public GUITexture guiTexture => gameObject.guiTexture;
		public ParticleSystem particleSystem => gameObject.particleSystem;
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);

		/// <summary>Runs the routine to its first yield now, then a step a frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (Engine.Step(this, routine)) Engine.coroutines.Add((this, routine));
		}
	}

	public sealed class Transform : Component
	{
		Vector3 angles;
		public Vector3 position;
		public Transform parent;

		/// <summary>Degrees, each kept in 0..360.</summary>
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

		/// <summary>
		/// This adds to each angle, whereas Unity composes the rotation in local space; the two
		/// differ once more than one axis turns.
		/// </summary>
		public void Rotate(Vector3 by) => eulerAngles = angles + by;

		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			float toDegrees = 180f / (float)Math.PI;
			eulerAngles = new Vector3(-(float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees, (float)Math.Atan2(d.x, d.z) * toDegrees, 0);
		}

		static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>The first active camera whose object is tagged "MainCamera".</summary>
		public static Camera main => Engine.All<Camera>().FirstOrDefault(c => c.tag == "MainCamera");
		public static Camera mainCamera => main;
	}

	public sealed class AudioSource : Behaviour
	{
		public float volume = 1f;
		public float pitch = 1f;

		public void Play() => Console.WriteLine(name + " plays its sound");

		public void PlayOneShot(AudioClip clip) => Console.WriteLine(name + " plays " + clip?.name);
	}

	public sealed class Collider : Component
	{
		public bool isTrigger;
		/// <summary>The box, centred on its object.</summary>
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine(name + " plays its particles");
		}
	}

	public sealed class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	/// <summary>Art is not here: every texture, font and clip is a blank placeholder with a name.</summary>
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public sealed class Font : Object { }

	public sealed class AudioClip : Object { }
}
