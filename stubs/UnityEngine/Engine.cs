// Stand-in for the Unity engine's objects, application, screen, audio and settings: only what the
// scripts in src/ and the example host call. It renders nothing and prints what it is asked to do.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public static readonly List<Object> keptOnLoad = new List<Object>();

		public string name;

		/// <summary>
		/// Only adds the object to keptOnLoad, which the tests read; Unity instead keeps the object
		/// alive through later scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			keptOnLoad.Add(target);
		}
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		public ParticleEmitter particleEmitter => gameObject.GetComponent<ParticleEmitter>();

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Transform : Component
	{
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public float volume = 1f;

		public bool loop;

		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public enum RuntimePlatform
	{
		WindowsPlayer,
		WindowsWebPlayer,
		OSXWebPlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		public static string absoluteURL = string.Empty;

		public static readonly string unityVersion = "stand-in engine";

		public static string loadedLevelName;

		public static bool quitCalled;

		/// <summary>
		/// Prints and records the level name but loads nothing, unlike Unity, which replaces the
		/// scene.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			loadedLevelName = name;
		}

		/// <summary>
		/// Prints and sets quitCalled, which stops the host's frame loop, where Unity would close
		/// the player.
		/// </summary>
		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitCalled = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Screen
	{
		public static int width = 1280;

		public static int height = 720;
	}

	public static class QualitySettings
	{
		public static readonly string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };

		private static int level = 3;

		public static int GetQualityLevel()
		{
			return level;
		}

		public static void DecreaseLevel()
		{
			level = Math.Max(level - 1, 0);
		}

		public static void IncreaseLevel()
		{
			level = Math.Min(level + 1, names.Length - 1);
		}
	}

	public static class SystemInfo
	{
		public static readonly string graphicsDeviceName = "none";

		public static readonly int graphicsMemorySize = 0;

		public static readonly string graphicsDeviceVersion = "no graphics device";

		public static readonly string graphicsDeviceVendor = "stand-in engine";

		public static readonly bool supportsShadows = false;

		public static readonly bool supportsImageEffects = false;

		public static readonly bool supportsRenderTextures = false;
	}
}
