/*
 * Starts or stops the AudioSource on a given GameObject, and quietly ignores objects that have
 * none. It keeps no state, so one instance can serve any object.
 */
using UnityEngine;

public class MusicPlayer
{
	public MusicPlayer ()
	{
	}

	public void PlayMusic(GameObject gameObject, bool shouldRunInLoop)
	{
		AudioSource audioSource = gameObject.GetComponent<AudioSource>();
		if (audioSource != null) {
			audioSource.loop = shouldRunInLoop;
			audioSource.Play();
		}
	}

	public void StopMusic(GameObject gameObject)
	{
		AudioSource audioSource = gameObject.GetComponent<AudioSource>();
		if (audioSource != null) {
			audioSource.Stop();
		}
	}
}
