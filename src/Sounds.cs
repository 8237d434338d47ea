/*
 * Plays clips from sounds by index through one AudioSource, and each Play call replaces the clip
 * that is playing.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{
	public AudioClip[] sounds;
	public static readonly int BUTTON_CLICK = 1;
	/// <summary>
	/// This field has no initializer, so it is 0, the first clip; BUTTON_CLICK is the second.
	/// </summary>
	public static readonly int HACKER_CLICK;
	AudioSource source;

	void Start()
	{
		source = GetComponent<AudioSource>();
	}

	public void Play(int clip)
	{
		source.clip = sounds[clip];
		source.volume = 1;
		source.Play();
	}


	public void Play(int clip, float volume)
	{
		source.clip = sounds[clip];
		source.volume = volume;
		source.Play();
	}


	public void Stop()
	{
		source.Stop();
	}
}
