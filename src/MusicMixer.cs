/*
 * Plays random tracks from a playlist on an AudioSource it adds to itself in Start, reached
 * through a static instance found on first use. Play and Stop only set the playing flag, Stop also
 * halting the audio. Update starts a new random clip whenever nothing is playing and stops the
 * audio when the flag is off.
 */
using UnityEngine;

[System.Serializable]
public class MusicMixer : MonoBehaviour
{
	// public class variables
	[System.NonSerialized] public static MusicMixer s_instance;
	public bool m_autoStart;
	public AudioClip[] m_playlist;
	protected int m_currentIndex;
	protected bool m_isPlaying;
	protected bool m_enablePlaylist;

	public MusicMixer()
	{
		// -1 means no track yet, so the first random pick is never rejected as a repeat.
		m_currentIndex = -1;
		m_enablePlaylist = true;
	}

	public virtual void Start()
	{
		gameObject.AddComponent("AudioSource");
		audio.loop = true;

		if (m_autoStart)
			Play();
	}

	public virtual void Update()
	{
		if (!audio || m_enablePlaylist == false)
			return;

		if (m_isPlaying)
		{
			if (!audio.isPlaying)
			{
				int nextIndex = -1;
				while (true)
				{
					nextIndex = Random.Range(0, m_playlist.Length);

					// Rerolls only repeats in a list of two or more; an empty list gives 0, which
					// the range check below skips.
					if (!(m_playlist.Length > 1 && nextIndex == m_currentIndex))
						break;
				}

				if (nextIndex >= 0 && nextIndex < m_playlist.Length)
				{
					m_currentIndex = nextIndex;
					audio.clip = m_playlist[m_currentIndex];
					audio.Play();
				}
			}
		}
		else
		{
			audio.Stop();
		}
	}

	public virtual void EnablePlaylist(bool tf)
	{
		m_enablePlaylist = tf;
	}

	public static MusicMixer GetInstance()
	{
		if (!s_instance)
			s_instance = FindObjectOfType(typeof(MusicMixer)) as MusicMixer;
		return s_instance;
	}

	public static void Play()
	{
		MusicMixer inst = GetInstance();
		inst.m_isPlaying = true;
	}

	public static void Stop()
	{
		MusicMixer inst = GetInstance();
		inst.m_isPlaying = false;
		inst.audio.Stop();
	}

	public virtual void Main()
	{
	}
}
