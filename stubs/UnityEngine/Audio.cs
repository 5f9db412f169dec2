// Stand-in for the Unity engine (UnityEngine): clips and sources that keep track of what plays and
// for how long, in Time.time. No sound is made.
namespace UnityEngine {
	public class AudioClip : Object {
		/// <summary>
		/// In seconds.
		/// </summary>
		public float length;
	}

	public enum AudioRolloffMode {
		Logarithmic,
		Linear
	}

	public class AudioSource : Behaviour {
		public bool loop;
		public bool playOnAwake;
		public float volume;
		public AudioRolloffMode rolloffMode;
		public AudioClip clip;
		AudioClip playing;
		float startTime;

		public void Play() {
			playing = clip;
			startTime = Time.time;
		}

		public bool isPlaying {
			get { return playing != null && Time.time < startTime + playing.length; }
		}
	}

	public class ParticleSystem : Component {
	}
}
