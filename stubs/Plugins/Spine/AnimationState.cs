// Stand-in for the Spine runtime's AnimationState and TrackEntry: each track plays one animation;
// Update advances its time (times the entry's and the state's time scale), raises the event keys
// passed and Complete each time the animation's duration is reached (once, or every loop). The
// skeleton's bones are not posed.
using System.Collections.Generic;

namespace Spine
{
    public partial class TrackEntry
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public event TrackEntryDelegate Start, Interrupt, End, Dispose, Complete;

        public int TrackIndex { get; internal set; }
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float TimeScale { get; set; } = 1f;
        public float TrackTime { get; set; }
        public float AnimationStart { get; set; }
        public float AnimationEnd { get; set; }
        internal int completed;

        internal void RaiseStart() { if (Start != null) Start(this); }
        internal void RaiseInterrupt() { if (Interrupt != null) Interrupt(this); }
        internal void RaiseEnd() { if (End != null) End(this); }
        internal void RaiseDispose() { if (Dispose != null) Dispose(this); }
        internal void RaiseComplete() { if (Complete != null) Complete(this); }

        public override string ToString()
        {
            return Animation == null ? "<none>" : Animation.Name;
        }
    }

    public partial class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        public event TrackEntryDelegate Start, Interrupt, End, Dispose, Complete;
        public event TrackEntryEventDelegate Event;

        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public SkeletonData Data { get; private set; }
        public float TimeScale { get; set; } = 1f;

        /// <summary>
        /// Takes SkeletonData, while the Spine runtime's constructor takes AnimationStateData,
        /// which also carries the mix durations between animations; no mixing happens here.
        /// </summary>
        public AnimationState(SkeletonData data)
        {
            Data = data;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }

        // Plays the named animation on the track from its start; null (with an error logged unless
        // quiet) when the skeleton has no such animation.
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop, bool quiet = false)
        {
            Animation animation = Data.FindAnimation(animationName);
            // The Spine runtime throws ArgumentException for a missing animation and has no quiet
            // parameter; here the error is only logged or skipped.
            if (animation == null)
            {
                if (!quiet)
                {
                    UnityEngine.Debug.LogError("Spine: animation not found: " + animationName);
                }
                return null;
            }
            return SetAnimation(trackIndex, animation, loop);
        }

        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            TrackEntry entry = new TrackEntry();
            entry.TrackIndex = trackIndex;
            entry.Animation = animation;
            entry.Loop = loop;
            // A null animation fails here with NullReferenceException; the runtime checks it first
            // and throws ArgumentNullException.
            entry.AnimationEnd = animation.Duration;
            TrackEntry old = GetCurrent(trackIndex);
            while (tracks.Count <= trackIndex)
            {
                tracks.Add(null);
            }
            tracks[trackIndex] = entry;
            if (old != null)
            {
                old.RaiseInterrupt();
                if (Interrupt != null) Interrupt(old);
                Finish(old);
            }
            entry.RaiseStart();
            if (Start != null) Start(entry);
            return entry;
        }

        public void ClearTrack(int trackIndex)
        {
            TrackEntry entry = GetCurrent(trackIndex);
            if (entry == null)
            {
                return;
            }
            tracks[trackIndex] = null;
            Finish(entry);
        }

        public void Update(float delta)
        {
            delta *= TimeScale;
            for (int i = 0; i < tracks.Count; ++i)
            {
                TrackEntry entry = tracks[i];
                if (entry == null)
                {
                    continue;
                }
                float before = entry.TrackTime;
                float after = before + delta * entry.TimeScale;
                entry.TrackTime = after;
                RaiseEvents(entry, before, after);
                float length = entry.AnimationEnd - entry.AnimationStart;
                int reached = length <= 0 ? (after > 0 || entry.Animation.Duration == 0 ? 1 : 0) : (int)(after / length);
                if (!entry.Loop)
                {
                    reached = System.Math.Min(reached, 1);
                }
                while (entry.completed < reached && tracks[i] == entry)
                {
                    entry.completed++;
                    entry.RaiseComplete();
                    if (Complete != null) Complete(entry);
                }
            }
        }

        // Applying would pose the skeleton; the stand-in keeps the setup pose.
        public bool Apply(Skeleton skeleton)
        {
            // Always true, even with every track empty; the runtime's Apply returns false when no
            // track was applied, and there it is Apply, not Update, that raises event keys and
            // Complete.
            return true;
        }

        void RaiseEvents(TrackEntry entry, float before, float after)
        {
            List<Event> keys = entry.Animation.events;
            if (keys.Count == 0 || after <= before)
            {
                return;
            }
            float length = entry.AnimationEnd - entry.AnimationStart;
            if (length <= 0)
            {
                return;
            }
            for (int cycle = (int)(before / length); cycle * length < after; ++cycle)
            {
                if (!entry.Loop && cycle > 0)
                {
                    break;
                }
                foreach (Event e in keys)
                {
                    float t = cycle * length + e.Time - entry.AnimationStart;
                    if (t >= before && t < after)
                    {
                        if (Event != null) Event(entry, e);
                    }
                }
            }
        }

        void Finish(TrackEntry entry)
        {
            entry.RaiseEnd();
            if (End != null) End(entry);
            entry.RaiseDispose();
            if (Dispose != null) Dispose(entry);
        }
    }
}
