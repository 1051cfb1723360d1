// Stand-in for UnityEngine.AudioSource, AudioClip and AudioListener: no sound is made. A source keeps
// its clip and settings and whether it plays; a clip that does not loop stops by itself once its
// length (over the pitch) has passed on the unscaled clock, as audio ignores the time scale.
using UnityEngine.Audio;

namespace UnityEngine
{
    public enum AudioRolloffMode { Linear = 1 }

    public sealed partial class AudioClip : Object
    {
        public AudioClip() { name = ""; }

        public int samples { get; private set; }
        public int frequency { get; private set; } = 44100;
        public float length => frequency > 0 ? (float)samples / frequency : 0f;
    }

    public sealed partial class AudioSource : Behaviour
    {
        bool m_Playing, m_Paused;
        float m_StartTime, m_PausedAt;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public int priority { get; set; } = 128;
        public float spatialBlend { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public AudioMixerGroup outputAudioMixerGroup { get; set; }

        float Now => Time.unscaledTime;

        float Elapsed => ((m_Paused ? m_PausedAt : Now) - m_StartTime) * System.Math.Abs(pitch);

        public bool isPlaying
        {
            get
            {
                if (m_Playing && !m_Paused && !loop && (clip == null || Elapsed >= clip.length))
                    m_Playing = false;
                return m_Playing && !m_Paused;
            }
        }

        public void Play()
        {
            m_Playing = true;
            m_Paused = false;
            m_StartTime = Now;
        }

        // A one-shot plays over whatever the source plays and leaves its state alone.
        public void PlayOneShot(AudioClip clip) { }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
        }

        public void Pause()
        {
            if (!isPlaying)
                return;
            m_Paused = true;
            m_PausedAt = Now;
        }

        public void UnPause()
        {
            if (!m_Paused)
                return;
            m_StartTime += Now - m_PausedAt;
            m_Paused = false;
        }
    }

    public sealed partial class AudioListener : Behaviour
    {
    }
}
