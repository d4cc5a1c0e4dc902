// Stand-in for Unity's AudioSource: keeps what it would play; nothing is heard.
namespace UnityEngine;

public class AudioSource : Component
{
	public AudioClip clip;
	public float volume = 1;
	public bool loop;

	public bool isPlaying { get; private set; }

	public void Play()
	{
		isPlaying = true;
	}

	public void Stop()
	{
		isPlaying = false;
	}
}
