// Stand-in for UnityEngine.Video (VideoPlayer, VideoClip): no video is decoded or shown. The player
// keeps its source and settings; preparing a local file that is not there reports an error, anything
// else is prepared at once; playing runs its time on the game clock (times playbackSpeed), and frame
// is that time at the clip's frame rate (30 when unknown). At the start of each frame a playing clip
// that has reached its length raises loopPointReached, then starts over or stops.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip = 0, Url = 1 }

    public enum VideoAudioOutputMode { None = 0, AudioSource = 1 }

    public sealed partial class VideoClip : Object
    {
        public double length { get; set; }
        public double frameRate { get; set; } = 30.0;
    }

    public sealed partial class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);

        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;
        public event EventHandler started;
        public event ErrorEventHandler errorReceived;

        static readonly List<VideoPlayer> s_Playing = new List<VideoPlayer>();

        static VideoPlayer() => EngineLoop.frameStarted += Tick;

        static void Tick()
        {
            foreach (var player in s_Playing.ToArray())
            {
                if (player == null || !player.isPlaying || player.clip == null || player.clip.length <= 0 || player.time < player.clip.length)
                    continue;
                player.loopPointReached?.Invoke(player);
                if (player.isLooping)
                    player.m_Time -= player.clip.length;
                else
                {
                    player.m_Playing = false;
                    s_Playing.Remove(player);
                }
            }
        }

        bool m_Playing, m_Paused;
        double m_Time, m_LastSync;

        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoClip clip { get; set; }
        public VideoAudioOutputMode audioOutputMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isLooping { get; set; }
        public bool skipOnDrop { get; set; } = true;
        public bool sendFrameReadyEvents { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public bool isPrepared { get; private set; }
        public bool isPaused => m_Paused;
        public bool isPlaying => m_Playing && !m_Paused;
        public Texture texture => isPrepared ? targetTexture : null;
        public double frameRate => clip != null ? clip.frameRate : 30.0;

        void Sync()
        {
            double now = Time.time;
            if (isPlaying && now > m_LastSync)
                m_Time += (now - m_LastSync) * playbackSpeed;
            m_LastSync = now;
        }

        public double time
        {
            get { Sync(); return m_Time; }
            set { Sync(); m_Time = Math.Max(0.0, value); }
        }

        public long frame
        {
            get => (long)(time * frameRate);
            set => time = value / frameRate;
        }

        public void Prepare()
        {
            if (source == VideoSource.Url)
            {
                var path = url ?? "";
                if (path.StartsWith("file://"))
                    path = path.Substring(7);
                if (path.Length == 0 || (!path.Contains("://") && !File.Exists(path)))
                {
                    isPrepared = false;
                    errorReceived?.Invoke(this, "Cannot read file " + url);
                    return;
                }
            }
            else if (clip == null)
            {
                return;
            }
            isPrepared = true;
            prepareCompleted?.Invoke(this);
        }

        public void Play()
        {
            if (!isPrepared)
                Prepare();
            if (!isPrepared)
                return;
            Sync();
            bool wasPlaying = isPlaying;
            m_Playing = true;
            m_Paused = false;
            if (!s_Playing.Contains(this))
                s_Playing.Add(this);
            if (!wasPlaying)
                started?.Invoke(this);
        }

        public void Pause()
        {
            Sync();
            if (m_Playing)
                m_Paused = true;
        }

        public void Stop()
        {
            s_Playing.Remove(this);
            m_Playing = false;
            m_Paused = false;
            m_Time = 0;
            isPrepared = false;
        }
    }
}
