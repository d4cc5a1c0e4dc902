using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{
	/// <summary>
	/// Plays the named clip from an AudioSource on the target, at GameManager's sound volume.
	/// </summary>
	public void PlaySound(string name, GameObject target)
	{
		AudioSource source = target.GetComponent<AudioSource>();
		if (source == null)
		{
			source = target.AddComponent<AudioSource>();
		}
		source.clip = Resources.Load(name) as AudioClip;
		source.volume = GameManager.Instance.soundVolume;
		source.Play();
	}

	public void StopLoopedSound()
	{
		foreach (AudioSource source in FindObjectsOfType<AudioSource>())
		{
			if (source.loop)
			{
				source.Stop();
			}
		}
	}
}
