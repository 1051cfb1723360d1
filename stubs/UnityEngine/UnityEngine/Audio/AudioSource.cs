// Stand-in for UnityEngine.AudioSource, AudioClip and AudioListener: no sound is made. A source keeps
// its clip and settings and whether it plays; a clip that does not loop stops by itself once its
// length (over the pitch) has passed on the unscaled clock, as audio ignores the time scale, and so
// does a one-shot (the source plays until its clip and its last one-shot have ended). A clip
// read from a bundle's sound file takes its samples, frequency and channels from the file's header.
using System;
using UnityEngine.Audio;

namespace UnityEngine
{
    public enum AudioRolloffMode { Linear = 1 }

    public sealed partial class AudioClip : Object
    {
        public AudioClip() { name = ""; }

        public int samples { get; private set; }
        public int frequency { get; private set; } = 44100;
        public int channels { get; private set; } = 1;
        public float length => frequency > 0 ? (float)samples / frequency : 0f;

        // A ".wav" (RIFF: its "fmt " chunk, then "data" in blocks of all channels' samples) or an Ogg
        // Vorbis ".ogg" (the identification header gives channels and rate, the last page's granule
        // position the samples); null when neither header reads.
        internal static AudioClip Read(byte[] bytes)
        {
            var clip = new AudioClip();
            if (Ascii(bytes, 0, "RIFF") && Ascii(bytes, 8, "WAVE"))
            {
                int block = 0;
                for (int at = 12; at + 8 <= bytes.Length; at += 8 + ((BitConverter.ToInt32(bytes, at + 4) + 1) & ~1))
                {
                    int size = BitConverter.ToInt32(bytes, at + 4);
                    if (size < 0)
                        return null;
                    if (Ascii(bytes, at, "fmt ") && at + 24 <= bytes.Length)
                    {
                        clip.channels = BitConverter.ToInt16(bytes, at + 10);
                        clip.frequency = BitConverter.ToInt32(bytes, at + 12);
                        block = BitConverter.ToInt16(bytes, at + 20);
                    }
                    else if (Ascii(bytes, at, "data") && block > 0)
                    {
                        clip.samples = Math.Min(size, bytes.Length - at - 8) / block;
                        return clip;
                    }
                }
            }
            else if (Ascii(bytes, 0, "OggS") && bytes.Length > 27)
            {
                int at = 27 + bytes[26];
                if (bytes.Length < at + 16 || bytes[at] != 1 || !Ascii(bytes, at + 1, "vorbis"))
                    return null;
                clip.channels = bytes[at + 11];
                clip.frequency = BitConverter.ToInt32(bytes, at + 12);
                for (int last = bytes.Length - 14; last >= 0; last--)
                {
                    if (Ascii(bytes, last, "OggS"))
                    {
                        clip.samples = (int)BitConverter.ToInt64(bytes, last + 6);
                        break;
                    }
                }
                return clip;
            }
            return null;
        }

        static bool Ascii(byte[] bytes, int at, string text)
        {
            if (at + text.Length > bytes.Length)
                return false;
            for (int i = 0; i < text.Length; i++)
            {
                if (bytes[at + i] != text[i])
                    return false;
            }
            return true;
        }
    }

    public sealed partial class AudioSource : Behaviour
    {
        bool m_Playing, m_Paused;
        float m_StartTime, m_PausedAt, m_OneShotEnd;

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
                return !m_Paused && (m_Playing || Now < m_OneShotEnd);
            }
        }

        public void Play()
        {
            m_Playing = true;
            m_Paused = false;
            m_StartTime = Now;
        }

        // A one-shot plays over whatever the source plays and leaves its clip alone.
        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null && pitch != 0f)
                m_OneShotEnd = Math.Max(m_OneShotEnd, Now + clip.length / Math.Abs(pitch));
        }

        public void Stop()
        {
            m_OneShotEnd = 0f;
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
