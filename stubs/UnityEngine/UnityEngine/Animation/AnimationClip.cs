// Stand-in for UnityEngine.AnimationClip, AnimationEvent, RuntimeAnimatorController and
// AnimatorOverrideController: clips keep their length, frame rate and events; controllers keep their
// clips and parameters (asset data, filled by whoever loads them) and an override controller keeps
// the clips that replace its base controller's.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Motion : Object
    {
    }

    public sealed partial class AnimationClip : Motion
    {
        readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();

        public AnimationClip() { name = ""; }

        /// <summary>
        /// Unity's AnimationClip.length and isLooping are read-only, but here both can be set.
        /// </summary>
        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public bool isLooping { get; set; }

        public AnimationEvent[] events
        {
            get => m_Events.ToArray();
            set { m_Events.Clear(); if (value != null) foreach (var e in value) AddEvent(e); }
        }

        // Events stay in time order.
        public void AddEvent(AnimationEvent evt)
        {
            int i = 0;
            while (i < m_Events.Count && m_Events[i].time <= evt.time)
                i++;
            m_Events.Insert(i, evt);
        }
    }

    public sealed partial class AnimationEvent
    {
        public string functionName { get; set; } = "";
        public string stringParameter { get; set; } = "";
        public int intParameter { get; set; }
        public float time { get; set; }
    }

    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public partial class AnimatorControllerParameter
    {
        public int nameHash { get; private set; }
        public AnimatorControllerParameterType type { get; set; }
        public float defaultFloat { get; set; }
        public int defaultInt { get; set; }
        public bool defaultBool { get; set; }
    }

    public partial class RuntimeAnimatorController : Object
    {
        internal readonly List<AnimationClip> m_Clips = new List<AnimationClip>();
        internal readonly List<AnimatorControllerParameter> m_Parameters = new List<AnimatorControllerParameter>();

        public virtual AnimationClip[] animationClips => m_Clips.ToArray();

        internal virtual AnimatorControllerParameter[] parameters => m_Parameters.ToArray();
    }

    public partial class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<AnimationClip, AnimationClip> m_Overrides = new Dictionary<AnimationClip, AnimationClip>();
        RuntimeAnimatorController m_Controller;

        public AnimatorOverrideController() { }

        AnimationClip[] BaseClips => m_Controller != null ? m_Controller.animationClips : new AnimationClip[0];

        // The base controller's clips, each replaced by its override when it has one.
        public override AnimationClip[] animationClips
        {
            get
            {
                var clips = BaseClips;
                for (int i = 0; i < clips.Length; i++)
                    if (m_Overrides.TryGetValue(clips[i], out var o) && o != null)
                        clips[i] = o;
                return clips;
            }
        }

        internal override AnimatorControllerParameter[] parameters => m_Controller != null ? m_Controller.parameters : base.parameters;

        public AnimationClip this[AnimationClip original]
        {
            get => m_Overrides.TryGetValue(original, out var o) ? o : null;
            set => m_Overrides[original] = value;
        }

        public void GetOverrides(List<KeyValuePair<AnimationClip, AnimationClip>> overrides)
        {
            if (overrides == null)
                throw new ArgumentNullException(nameof(overrides));
            overrides.Clear();
            foreach (var c in BaseClips)
                overrides.Add(new KeyValuePair<AnimationClip, AnimationClip>(c, this[c]));
        }

        public void ApplyOverrides(IList<KeyValuePair<AnimationClip, AnimationClip>> overrides)
        {
            if (overrides == null)
                throw new ArgumentNullException(nameof(overrides));
            foreach (var kv in overrides)
                if (kv.Key != null)
                    m_Overrides[kv.Key] = kv.Value;
        }
    }
}
