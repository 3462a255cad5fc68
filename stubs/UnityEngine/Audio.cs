// Stand-in for the engine's audio: nothing is heard. A source keeps its settings and reports
// isPlaying from Play until Stop or until its clip's length has run out (looping: until Stop).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool mute;
		public bool loop;

		[System.NonSerialized] bool m_playing;
		[System.NonSerialized] float m_end;

		public bool isPlaying { get { return m_playing && (loop || Time.unscaledTime <= m_end); } }

		public void Play() { PlayDelayed(0f); }
		public void PlayDelayed(float delay)
		{
			if (clip == null) return;
			m_playing = true;
			m_end = Time.unscaledTime + delay + clip.length;
		}
		public void PlayOneShot(AudioClip clip) { }
		public void Stop() { m_playing = false; }
	}
}
