// Stand-in for UnityEngine.AudioSource: holds the clip and volume the code sets;
// Play only records that it is playing (UnityEngine.Playables.PlayState). No sound is made.
using UnityEngine.Playables;

namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		float m_Volume = 1f;
		PlayState m_State = PlayState.Paused;

		public AudioClip clip { get; set; }

		public float volume
		{
			get { return m_Volume; }
			set { m_Volume = value < 0f ? 0f : (value > 1f ? 1f : value); }
		}

		public void Play()
		{
			m_State = PlayState.Playing;
		}

		/// <summary>True once Play was called (for the host to read; nothing stops a clip here).</summary>
		public bool isPlaying { get { return m_State == PlayState.Playing; } }
	}
}
