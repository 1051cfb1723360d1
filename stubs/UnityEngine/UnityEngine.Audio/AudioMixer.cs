// Stand-in for UnityEngine.Audio (AudioMixer, AudioMixerGroup, AudioMixerSnapshot): mixes nothing;
// a mixer keeps its exposed parameters, groups and snapshots, and the snapshot last moved to. A
// bundle's ".mixer" entry is a mixer in JSON: {"groups": [names], "snapshots": [names]}.
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine.Audio
{
    public enum AudioMixerUpdateMode { Normal = 0, UnscaledTime = 1 }

    public partial class AudioMixer : Object
    {
        readonly Dictionary<string, float> m_Params = new Dictionary<string, float>();
        internal readonly List<AudioMixerGroup> m_Groups = new List<AudioMixerGroup>();
        internal readonly List<AudioMixerSnapshot> m_Snapshots = new List<AudioMixerSnapshot>();

        public AudioMixerUpdateMode updateMode { get; set; }
        public AudioMixerSnapshot currentSnapshot { get; internal set; }

        // Only exposed parameters can be set; a mixer asset's parameters are not here, so any name is
        // taken as exposed once set.
        public bool SetFloat(string name, float value)
        {
            m_Params[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => m_Params.TryGetValue(name, out value);

        // Groups whose path ("Master/Music") contains the sub-path.
        public AudioMixerGroup[] FindMatchingGroups(string subPath)
        {
            var result = new List<AudioMixerGroup>();
            foreach (var g in m_Groups)
                if (string.IsNullOrEmpty(subPath) || g.name.Contains(subPath))
                    result.Add(g);
            return result.ToArray();
        }

        public AudioMixerSnapshot FindSnapshot(string name) => m_Snapshots.Find(s => s.name == name);

        internal static AudioMixer Read(byte[] bytes)
        {
            var mixer = new AudioMixer();
            using (var json = JsonDocument.Parse(new TextAsset(bytes).text))
            {
                JsonElement names;
                if (json.RootElement.TryGetProperty("groups", out names))
                    foreach (var name in names.EnumerateArray())
                        mixer.m_Groups.Add(new AudioMixerGroup { name = name.GetString(), audioMixer = mixer });
                if (json.RootElement.TryGetProperty("snapshots", out names))
                    foreach (var name in names.EnumerateArray())
                        mixer.m_Snapshots.Add(new AudioMixerSnapshot { name = name.GetString(), audioMixer = mixer });
            }
            return mixer;
        }
    }

    public partial class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer { get; internal set; }
    }

    public partial class AudioMixerSnapshot : Object
    {
        public AudioMixer audioMixer { get; internal set; }

        public void TransitionTo(float timeToReach)
        {
            if (audioMixer != null)
                audioMixer.currentSnapshot = this;
        }
    }
}
