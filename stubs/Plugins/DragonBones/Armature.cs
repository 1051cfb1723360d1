// Stand-in for DragonBones' runtime objects (the game's fork): Armature, Bone, Slot/UnitySlot,
// Animation with its AnimationStates, WorldClock and EventObject. An animation state plays for
// its play times (0: for ever) at the animation's and the state's time scale; each finished play
// raises LOOP_COMPLETE and the last one COMPLETE to the armature's listeners. Bones keep their
// setup pose; slots really hold their display list and shown index; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public delegate void ListenerDelegate<T>(string type, T eventObject);

    public interface IAnimatable
    {
        void AdvanceTime(float passedTime);
    }

    // A bone's or the skeleton's transform (rotation in radians).
    public partial class DBTransform
    {
        public float x, y, rotation, scaleX = 1f, scaleY = 1f;
    }

    public partial class EventObject : BaseObject
    {
        public const string START = "start";
        public const string LOOP_COMPLETE = "loopComplete";
        public const string COMPLETE = "complete";

        public string type;
        public Armature armature;
        public AnimationState animationState;
    }

    public partial class WorldClock : IAnimatable
    {
        readonly List<IAnimatable> animatables = new List<IAnimatable>();
        public float time;
        public float timeScale = 1f;

        public void Add(IAnimatable value)
        {
            if (!animatables.Contains(value))
            {
                animatables.Add(value);
            }
        }

        public void Remove(IAnimatable value)
        {
            animatables.Remove(value);
        }

        /// <summary>
        /// A negative passedTime is scaled and passed on as it stands here; DragonBones's own clock
        /// takes the time since its last advance instead.
        /// </summary>
        public void AdvanceTime(float passedTime)
        {
            passedTime *= timeScale;
            time += passedTime;
            foreach (IAnimatable animatable in animatables.ToArray())
            {
                if (animatables.Contains(animatable))
                {
                    animatable.AdvanceTime(passedTime);
                }
            }
        }
    }

    public partial class AnimationState : BaseObject
    {
        public string name;
        public AnimationData animationData;
        public float timeScale = 1f;
        public float currentTime;
        public int playTimes;
        public int currentPlayTimes;
        public bool isPlaying;
        public bool isCompleted;
        public int layer;
        public string group;

        public float totalTime
        {
            get { return animationData.duration; }
        }
    }

    public partial class Animation : BaseObject
    {
        public float timeScale = 1f;
        internal Armature armature;
        readonly List<AnimationState> states = new List<AnimationState>();

        public AnimationState lastAnimationState { get; private set; }

        public string lastAnimationName
        {
            get { return lastAnimationState != null ? lastAnimationState.name : ""; }
        }

        public AnimationState Play(string animationName = null, int playTimes = -1)
        {
            // A null name always starts the armature's default animation afresh in this stub,
            // while DragonBones resumes or replays the last animation state when there is one.
            return FadeIn(animationName ?? (armature.armatureData.defaultAnimation != null ? armature.armatureData.defaultAnimation.name : null),
                0f, playTimes, 0, null, AnimationFadeOutMode.All);
        }

        // Plays the animation (playTimes -1: as its data says, 0: for ever), replacing the states
        // that fadeOutMode names. Fading in and out take no time here.
        public AnimationState FadeIn(string animationName, float fadeInTime = -1f, int playTimes = -1, int layer = 0,
            string group = null, AnimationFadeOutMode fadeOutMode = AnimationFadeOutMode.SameLayerAndGroup)
        {
            AnimationData data = animationName == null ? null : armature.armatureData.GetAnimation(animationName);
            if (data == null)
            {
                Debug.LogWarning("[DragonBones] Non-existent animation. " + animationName);
                return null;
            }
            states.RemoveAll(s => fadeOutMode == AnimationFadeOutMode.All || fadeOutMode == AnimationFadeOutMode.Single
                || (fadeOutMode == AnimationFadeOutMode.SameLayer || fadeOutMode == AnimationFadeOutMode.SameLayerAndGroup) && s.layer == layer
                || fadeOutMode == AnimationFadeOutMode.SameGroup && s.group == group);
            AnimationState state = new AnimationState();
            state.name = animationName;
            state.animationData = data;
            state.playTimes = playTimes < 0 ? (int)data.playTimes : playTimes;
            state.layer = layer;
            state.group = group;
            state.isPlaying = true;
            states.Add(state);
            lastAnimationState = state;
            // START is raised at once, inside FadeIn, in this stub; DragonBones raises it when the
            // state first advances, and it also raises fade events, which are never raised here.
            armature.Dispatch(EventObject.START, state);
            return state;
        }

        public void Stop(string animationName = null)
        {
            foreach (AnimationState state in states)
            {
                if (animationName == null || state.name == animationName)
                {
                    state.isPlaying = false;
                }
            }
        }

        public AnimationState GotoAndStopByProgress(string animationName, float progress = 0f)
        {
            AnimationState state = FadeIn(animationName, 0f, 1, 0, null, AnimationFadeOutMode.All);
            if (state != null)
            {
                state.currentTime = state.totalTime * Mathf.Clamp01(progress);
                state.isPlaying = false;
            }
            return state;
        }

        public AnimationState GotoAndStopByFrame(string animationName, uint frame = 0)
        {
            AnimationData data = animationName == null ? null : armature.armatureData.GetAnimation(animationName);
            return GotoAndStopByProgress(animationName, data != null && data.frameCount > 0 ? (float)frame / data.frameCount : 0f);
        }

        internal void AdvanceTime(float passedTime)
        {
            passedTime *= timeScale;
            foreach (AnimationState state in states.ToArray())
            {
                if (!state.isPlaying || !states.Contains(state))
                {
                    continue;
                }
                float total = state.totalTime;
                state.currentTime += passedTime * state.timeScale;
                if (total <= 0f)
                {
                    continue;
                }
                while (state.isPlaying && state.currentTime >= total * (state.currentPlayTimes + 1))
                {
                    state.currentPlayTimes++;
                    armature.Dispatch(EventObject.LOOP_COMPLETE, state);
                    if (state.playTimes > 0 && state.currentPlayTimes >= state.playTimes)
                    {
                        state.currentTime = total * state.playTimes;
                        state.isPlaying = false;
                        state.isCompleted = true;
                        armature.Dispatch(EventObject.COMPLETE, state);
                    }
                }
            }
        }
    }

    public partial class Bone : BaseObject
    {
        public string name;
        public BoneData boneData;
        public Bone parent;
        internal Armature armature;
        // The bone in the armature's space.
        public readonly DBTransform global = new DBTransform();

        internal void UpdateGlobal()
        {
            DBTransform local = boneData.transform;
            if (parent == null)
            {
                global.x = local.x;
                global.y = local.y;
                global.rotation = local.rotation;
                global.scaleX = local.scaleX;
                global.scaleY = local.scaleY;
                return;
            }
            DBTransform p = parent.global;
            float cos = Mathf.Cos(p.rotation), sin = Mathf.Sin(p.rotation);
            global.x = p.x + (local.x * cos - local.y * sin) * p.scaleX;
            global.y = p.y + (local.x * sin + local.y * cos) * p.scaleY;
            global.rotation = p.rotation + local.rotation;
            global.scaleX = p.scaleX * local.scaleX;
            global.scaleY = p.scaleY * local.scaleY;
        }
    }

    public partial class Slot : BaseObject
    {
        public string name;
        public SlotData slotData;
        public Bone parent;
        internal Armature armature;
        // The name of the animation that drives this slot's display ("none": none).
        public string displayController;
        public readonly List<DisplayData> displayDataList = new List<DisplayData>();
        int m_DisplayIndex = -1;
        bool m_Visible = true;
        // The shown display's object (the game object the display is drawn with).
        public GameObject _renderDisplay;
        public Armature childArmature { get; internal set; }

        public bool visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                if (_renderDisplay != null)
                {
                    _renderDisplay.SetActive(value && ShownData != null);
                }
            }
        }

        // An index outside the display list shows nothing.
        public int displayIndex
        {
            get { return m_DisplayIndex; }
            set
            {
                m_DisplayIndex = value;
                ShowDisplay();
            }
        }

        public object display
        {
            get { return _renderDisplay != null ? _renderDisplay.transform : null; }
        }

        DisplayData ShownData
        {
            get { return m_DisplayIndex >= 0 && m_DisplayIndex < displayDataList.Count ? displayDataList[m_DisplayIndex] : null; }
        }

        // The skin's display at that index, as the armature data was built with.
        public DisplayData _GetDefaultRawDisplayData(int displayIndex)
        {
            SkinData skin = armature.armatureData.defaultSkin;
            List<DisplayData> list = skin != null ? skin.GetDisplays(name) : null;
            return list != null && displayIndex >= 0 && displayIndex < list.Count ? list[displayIndex] : null;
        }

        // The game's: puts the display data at that index and shows it again.
        public void ReplaceDislayDataEx(DisplayData displayData, int index)
        {
            ReplaceDisplayData(displayData, index);
        }

        internal void ReplaceDisplayData(DisplayData displayData, int index)
        {
            if (index < 0)
            {
                index = m_DisplayIndex < 0 ? 0 : m_DisplayIndex;
            }
            while (displayDataList.Count <= index)
            {
                displayDataList.Add(null);
            }
            displayDataList[index] = displayData;
            ShowDisplay();
        }

        internal void ShowDisplay()
        {
            DisplayData shown = ShownData;
            if (childArmature != null && (shown == null || !(shown is ArmatureDisplayData) || ((ArmatureDisplayData)shown).armature != childArmature.armatureData))
            {
                childArmature.Dispose();
                childArmature = null;
            }
            ArmatureDisplayData armatureDisplay = shown as ArmatureDisplayData;
            if (armatureDisplay != null && childArmature == null && armatureDisplay.armature != null)
            {
                childArmature = Armature.Build(armatureDisplay.armature, armature.proxy != null ? armature.proxy.gameObject : null);
                if (_renderDisplay != null && childArmature.proxy != null)
                {
                    childArmature.proxy.transform.SetParent(_renderDisplay.transform, false);
                }
                if (childArmature.armatureData.defaultAnimation != null && displayController != "none")
                {
                    childArmature.animation.Play();
                }
            }
            if (_renderDisplay != null)
            {
                _renderDisplay.SetActive(m_Visible && shown != null);
            }
        }
    }

    public partial class UnitySlot : Slot
    {
    }

    public partial class Armature : BaseObject, IAnimatable
    {
        public string name;
        public ArmatureData armatureData;
        public readonly Animation animation = new Animation();
        public UnityArmatureComponent proxy;
        public bool flipX;
        public bool flipY;
        readonly List<Bone> bones = new List<Bone>();
        readonly List<Slot> slots = new List<Slot>();
        WorldClock m_Clock;

        public WorldClock clock
        {
            get { return m_Clock; }
            set
            {
                if (m_Clock == value)
                {
                    return;
                }
                if (m_Clock != null)
                {
                    m_Clock.Remove(this);
                }
                m_Clock = value;
                if (m_Clock != null)
                {
                    m_Clock.Add(this);
                }
            }
        }

        public Slot GetSlot(string slotName)
        {
            return slots.Find(s => s.name == slotName);
        }

        public Bone GetBone(string boneName)
        {
            return bones.Find(b => b.name == boneName);
        }

        public void AdvanceTime(float passedTime)
        {
            animation.AdvanceTime(passedTime);
            foreach (Slot slot in slots)
            {
                if (slot.childArmature != null)
                {
                    slot.childArmature.AdvanceTime(passedTime);
                }
            }
        }

        // The slot whose shown image holds the point (in the armature's space), or null.
        public Slot ContainsPoint(float x, float y)
        {
            // This stub tests the shown image's texture rectangle, centred on the parent bone and
            // not rotated; DragonBones tests only the slots' bounding-box displays.
            for (int i = slots.Count - 1; i >= 0; --i)
            {
                Slot slot = slots[i];
                if (!slot.visible || slot.displayIndex < 0 || slot.displayIndex >= slot.displayDataList.Count)
                {
                    continue;
                }
                ImageDisplayData image = slot.displayDataList[slot.displayIndex] as ImageDisplayData;
                if (image == null || image.texture == null)
                {
                    continue;
                }
                DBTransform g = slot.parent != null ? slot.parent.global : new DBTransform();
                float halfWidth = image.texture.region.width * 0.5f * Mathf.Abs(g.scaleX);
                float halfHeight = image.texture.region.height * 0.5f * Mathf.Abs(g.scaleY);
                float px = flipX ? -x : x;
                float py = flipY ? -y : y;
                if (Mathf.Abs(px - g.x) <= halfWidth && Mathf.Abs(py - g.y) <= halfHeight)
                {
                    return slot;
                }
            }
            return null;
        }

        public void Dispose()
        {
            clock = null;
            foreach (Slot slot in slots)
            {
                if (slot.childArmature != null)
                {
                    slot.childArmature.Dispose();
                }
            }
            if (proxy != null && proxy.armature == this)
            {
                UnityEngine.Object.Destroy(proxy.gameObject);
            }
        }

        /// <summary>
        /// Listeners get the event at once here, in the middle of FadeIn or AdvanceTime;
        /// DragonBones buffers armature events and sends them after the advance.
        /// </summary>
        internal void Dispatch(string type, AnimationState state)
        {
            if (proxy == null)
            {
                return;
            }
            EventObject e = new EventObject();
            e.type = type;
            e.armature = this;
            e.animationState = state;
            proxy.DispatchDBEvent(type, e);
        }

        // The armature of that data: its bones (setup pose), slots (with their skin's displays,
        // each slot an object under the armature's) and a component on `parentObject` or a new
        // object.
        internal static Armature Build(ArmatureData data, GameObject parentObject)
        {
            Armature armature = new Armature();
            armature.name = data.name;
            armature.armatureData = data;
            armature.animation.armature = armature;
            GameObject go = new GameObject(data.name);
            if (parentObject != null)
            {
                go.transform.SetParent(parentObject.transform, false);
            }
            UnityArmatureComponent component = go.AddComponent<UnityArmatureComponent>();
            component._armature = armature;
            armature.proxy = component;
            foreach (BoneData boneData in data.sortedBones)
            {
                Bone bone = new Bone();
                bone.name = boneData.name;
                bone.boneData = boneData;
                bone.armature = armature;
                bone.parent = boneData.parent == null ? null : armature.GetBone(boneData.parent.name);
                bone.UpdateGlobal();
                armature.bones.Add(bone);
            }
            foreach (SlotData slotData in data.sortedSlots)
            {
                UnitySlot slot = new UnitySlot();
                slot.name = slotData.name;
                slot.slotData = slotData;
                slot.armature = armature;
                slot.parent = slotData.parent == null ? null : armature.GetBone(slotData.parent.name);
                slot._renderDisplay = new GameObject(slotData.name);
                slot._renderDisplay.transform.SetParent(go.transform, false);
                List<DisplayData> displays = data.defaultSkin != null ? data.defaultSkin.GetDisplays(slotData.name) : null;
                if (displays != null)
                {
                    slot.displayDataList.AddRange(displays);
                }
                armature.slots.Add(slot);
                slot.displayIndex = slotData.displayIndex;
            }
            return armature;
        }
    }
}
