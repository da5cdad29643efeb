/*
 * Plays the assigned clip on this object's AudioSource in a loop at full volume when it wakes, and
 * keeps the object alive across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class MainSound : MonoBehaviour
{
	public AudioClip mainSound;

	public virtual void Awake()
	{
		audio.clip = mainSound;
		audio.volume = 1f;
		audio.loop = true;
		audio.Play();
		print("Audio Playing " + audio.isPlaying);
	}

	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public virtual void Update()
	{
	}
}
