// The example host: does Unity's part for the main-menu scene. It builds the scene's objects in code with
// blank placeholder art, calls Awake and Start, then runs one frame per line of standard input:
// "click X Y" clicks there (from the top left), "particle N" sets the particle style, an empty line just runs.
// Its arguments may name a platform and an address to run as a web player there.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scene
{
	public static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

	public static MainMenuScript menu;

	public static ParticleRenderer particleRenderer;

	public static void Build()
	{
		behaviours.Clear();
		menu = new GameObject("Main Camera").AddComponent<MainMenuScript>();
		foreach (var field in typeof(MainMenuScript).GetFields())
		{
			if (typeof(Texture).IsAssignableFrom(field.FieldType))
			{
				bool small = field.Name == "facebookTexture";
				field.SetValue(menu, new Texture2D(small ? 40 : 140, small ? 40 : 60) { name = field.Name });
			}
		}
		menu.moreGameIcons = new Texture2D[15];
		for (int i = 0; i < menu.moreGameIcons.Length; i++)
		{
			menu.moreGameIcons[i] = new Texture2D(100, 100) { name = "moreGameIcons[" + i + "]" };
		}
		menu.mat = new Material { name = "mat" };
		GameObject music = new GameObject("Music");
		music.AddComponent<AudioSource>();
		MainSound sound = music.AddComponent<MainSound>();
		sound.mainSound = new AudioClip { name = "mainSound" };
		GameObject particles = new GameObject("Particles");
		particleRenderer = particles.AddComponent<ParticleRenderer>();
		particles.AddComponent<EllipsoidParticleEmitter>();
		ParticleRenderScript style = particles.AddComponent<ParticleRenderScript>();
		style.mats = new Material[] { new Material { name = "mats[0]" }, new Material { name = "mats[1]" } };
		behaviours.AddRange(new MonoBehaviour[] { menu, sound, style });
	}

	/// <summary>Calls the named message on every behaviour that has it, as Unity does.</summary>
	public static void Send(string message, params MonoBehaviour[] to)
	{
		foreach (MonoBehaviour behaviour in to.Length > 0 ? to : behaviours.ToArray())
		{
			behaviour.GetType().GetMethod(message)?.Invoke(behaviour, null);
		}
	}

	public static void Frame((float x, float y)? click)
	{
		GUI.click = click;
		Send("Update");
		Send("OnGUI", menu);
		ParticleEmitter emitter = particleRenderer.particleEmitter;
		Console.WriteLine($"Particles {particleRenderer.particleRenderMode} {particleRenderer.material?.name} energy {emitter.minEnergy}-{emitter.maxEnergy} size {emitter.minSize}-{emitter.maxSize} emission {emitter.minEmission}-{emitter.maxEmission}");
		Send("OnPostRender", menu);
	}

	/// <summary>Arguments, if any: the platform to run as and the page's address, as a web player has them.</summary>
	public static void Main(string[] args)
	{
		if (args.Length == 2)
		{
			Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
			Application.absoluteURL = args[1];
		}
		Build();
		Send("Awake");
		Send("Start");
		string line;
		while (!Application.quitCalled && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "particle")
			{
				ParticleRenderScript.particleIndex = int.Parse(words[1]);
			}
			Frame(words.Length == 3 && words[0] == "click" ? (float.Parse(words[1]), float.Parse(words[2])) : null);
		}
	}
}
