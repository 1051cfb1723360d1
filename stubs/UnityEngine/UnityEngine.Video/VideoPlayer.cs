// Stand-in for UnityEngine.Video (VideoPlayer, VideoClip): no video is decoded or shown. A clip is
// made from a bundle's ".mp4" entry. The player keeps its source and settings (another url or clip
// stops it and undoes its preparation); preparing completes at the start of a later frame, as
// Unity's does: a local file that is not there reports an error, anything else is prepared, with
// its length read from the file (an MP4's movie header, its duration over its timescale; unknown,
// 0, for any other file or a remote URL). Playing runs its time on the game clock (times
// playbackSpeed), and frame is that time at the clip's frame rate (30 when unknown). At the start
// of each frame a playing video of known length that has reached its end raises loopPointReached,
// then starts over or stops.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip = 0, Url = 1 }

    public enum VideoAudioOutputMode { None = 0, AudioSource = 1 }

    public sealed partial class VideoClip : Object
    {
        public double length { get; private set; }
        public double frameRate { get; set; } = 30.0;

        internal static VideoClip Read(byte[] file)
        {
            return new VideoClip { length = Mp4Length(new MemoryStream(file)) };
        }

        // An MP4 file is a sequence of boxes (a 32-bit big-endian size, which 1 makes a 64-bit size
        // that follows and 0 the rest of the file, then a four-letter type); the top-level "moov"
        // box holds the movie header "mvhd": version, flags, two times, then the timescale (units
        // a second) and the duration in those units, 32 bits each in version 0, the times and the
        // duration 64 bits in version 1. 0 when there is no such header.
        internal static double Mp4Length(Stream file)
        {
            var reader = new BinaryReader(file);
            long end = file.Length;
            if (!FindBox(reader, "moov", ref end) || !FindBox(reader, "mvhd", ref end) || end - file.Position < 20)
                return 0;
            bool wide = reader.ReadByte() == 1;
            if (wide && end - file.Position < 31)
                return 0;
            file.Seek(wide ? 19 : 11, SeekOrigin.Current);
            long timescale = (long)BigEndian(reader, 4);
            long duration = (long)BigEndian(reader, wide ? 8 : 4);
            return timescale > 0 ? (double)duration / timescale : 0;
        }

        // Moves to the body of the first box of that type before end; end becomes the box's end.
        static bool FindBox(BinaryReader reader, string type, ref long end)
        {
            Stream file = reader.BaseStream;
            while (end - file.Position >= 8)
            {
                long start = file.Position;
                long size = (long)BigEndian(reader, 4);
                string name = System.Text.Encoding.ASCII.GetString(reader.ReadBytes(4));
                if (size == 1)
                    size = end - file.Position >= 8 ? (long)BigEndian(reader, 8) : 0;
                else if (size == 0)
                    size = end - start;
                if (size < 8 || start + size > end)
                    return false;
                if (name == type)
                {
                    end = start + size;
                    return true;
                }
                file.Position = start + size;
            }
            return false;
        }

        static ulong BigEndian(BinaryReader reader, int bytes)
        {
            ulong value = 0;
            for (int i = 0; i < bytes; i++)
                value = value << 8 | reader.ReadByte();
            return value;
        }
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

        static readonly List<VideoPlayer> s_Preparing = new List<VideoPlayer>();

        static void Tick()
        {
            foreach (var player in s_Preparing.ToArray())
            {
                s_Preparing.Remove(player);
                if (player != null)
                    player.Prepared();
            }
            foreach (var player in s_Playing.ToArray())
            {
                if (player == null || !player.isPlaying || player.m_Length <= 0 || player.time < player.m_Length)
                    continue;
                player.loopPointReached?.Invoke(player);
                if (player.isLooping)
                    player.m_Time -= player.m_Length;
                else
                {
                    player.m_Playing = false;
                    s_Playing.Remove(player);
                }
            }
        }

        bool m_Playing, m_Paused, m_PlayWhenPrepared;
        double m_Time, m_LastSync, m_Length;

        public VideoSource source { get; set; }
        string m_Url;
        VideoClip m_Clip;

        // Another source stops the player and undoes its preparation, as in Unity.
        public string url
        {
            get => m_Url;
            set { if (value != m_Url) { Stop(); m_Url = value; } }
        }

        public VideoClip clip
        {
            get => m_Clip;
            set { if (value != m_Clip) { Stop(); m_Clip = value; } }
        }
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
            if (source == VideoSource.VideoClip && clip == null)
                return;
            if (!s_Preparing.Contains(this))
                s_Preparing.Add(this);
        }

        void Prepared()
        {
            if (source == VideoSource.Url)
            {
                var path = url ?? "";
                if (path.StartsWith("file://"))
                    path = path.Substring(7);
                if (path.Length == 0 || (!path.Contains("://") && !File.Exists(path)))
                {
                    isPrepared = false;
                    m_PlayWhenPrepared = false;
                    errorReceived?.Invoke(this, "Cannot read file " + url);
                    return;
                }
                m_Length = 0;
                if (!path.Contains("://"))
                {
                    using (var file = File.OpenRead(path))
                        m_Length = VideoClip.Mp4Length(file);
                }
            }
            else
            {
                m_Length = clip != null ? clip.length : 0;
            }
            isPrepared = true;
            prepareCompleted?.Invoke(this);
            if (m_PlayWhenPrepared)
                Play();
        }

        // An unprepared player prepares first and plays once prepared.
        public void Play()
        {
            if (!isPrepared)
            {
                m_PlayWhenPrepared = true;
                Prepare();
                return;
            }
            m_PlayWhenPrepared = false;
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
            s_Preparing.Remove(this);
            m_PlayWhenPrepared = false;
            m_Playing = false;
            m_Paused = false;
            m_Time = 0;
            isPrepared = false;
        }
    }
}
