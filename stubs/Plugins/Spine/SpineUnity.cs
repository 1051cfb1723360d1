// Stand-in for spine-unity's assets and renderer components: SkeletonDataAsset (reads its
// skeleton JSON once), the atlas assets, SkeletonRenderer / SkeletonAnimation / SkeletonMecanim
// (with the game's SetGray, FreezeAnimation, separator slots and IsDisableSingleFrame), the
// component interfaces, mesh-generator settings, update modes and the inspector attributes.
// SkeletonAnimation really plays its AnimationState on the frame loop; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity
{
    public enum UpdateMode
    {
        Nothing = 0,
        FullUpdate
    }

    public interface ISkeletonComponent
    {
        SkeletonDataAsset SkeletonDataAsset { get; }
        Skeleton Skeleton { get; }
    }

    public interface IAnimationStateComponent
    {
        AnimationState AnimationState { get; }
    }

    public abstract partial class AtlasAssetBase : ScriptableObject
    {
        public abstract int MaterialCount { get; }
    }

    [Serializable]
    public partial class BlendModeMaterials
    {
    }

    public partial class SkeletonDataAsset : ScriptableObject
    {
        public AtlasAssetBase[] atlasAssets = new AtlasAssetBase[0];
        public float scale = 0.01f;
        public TextAsset skeletonJSON;
        public BlendModeMaterials blendModeMaterials = new BlendModeMaterials();
        SkeletonData skeletonData;

        // The skeleton read from skeletonJSON (once); null, with an error unless quiet, when there
        // is none or it cannot be read.
        public SkeletonData GetSkeletonData(bool quiet)
        {
            if (skeletonData != null)
            {
                return skeletonData;
            }
            if (skeletonJSON == null)
            {
                if (!quiet)
                {
                    Debug.LogError("Skeleton JSON file not set for SkeletonData asset: " + name);
                }
                return null;
            }
            try
            {
                SkeletonJson json = new SkeletonJson();
                json.Scale = scale;
                skeletonData = json.ReadSkeletonData(skeletonJSON.text);
                skeletonData.Name = name;
            }
            catch (Exception e)
            {
                if (!quiet)
                {
                    Debug.LogError("Error reading skeleton JSON file for SkeletonData asset: " + name + "\n" + e.Message);
                }
                return null;
            }
            return skeletonData;
        }
    }

    // The mesh generator's settings are kept; no mesh is made.
    public partial class MeshGenerator
    {
        [Serializable]
        public partial struct Settings
        {
            public bool useClipping;
            public bool tintBlack;
            public bool canvasGroupTintBlack;
            public bool pmaVertexColors;
        }

        public Settings settings = new Settings { useClipping = true, pmaVertexColors = true };
    }

    [RequireComponent(typeof(MeshRenderer), typeof(MeshFilter))]
    public partial class SkeletonRenderer : MonoBehaviour, ISkeletonComponent
    {
        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);

        // Raised when the materials the skeleton is drawn with change.
        public event SkeletonRendererDelegate OnMaterialChange;

        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        public bool initialFlipX, initialFlipY;
        public UpdateMode updateWhenInvisible = UpdateMode.FullUpdate;
        // The game's: slots whose attachments are drawn apart, and a switch for its own one-frame
        // optimisation.
        public List<Slot> separatorSlots = new List<Slot>();
        public static bool IsDisableSingleFrame;
        [NonSerialized] public Skeleton skeleton;
        [NonSerialized] public bool valid;

        public SkeletonDataAsset SkeletonDataAsset
        {
            get { return skeletonDataAsset; }
        }

        public Skeleton Skeleton
        {
            get
            {
                Initialize(false);
                return skeleton;
            }
        }

        public virtual void Awake()
        {
            Initialize(false);
        }

        // Makes the skeleton from the data asset (again when overwrite), with the initial skin.
        public virtual void Initialize(bool overwrite, bool quiet = false)
        {
            if (valid && !overwrite)
            {
                return;
            }
            skeleton = NewSkeleton(skeletonDataAsset, initialSkinName, initialFlipX, initialFlipY, quiet);
            valid = skeleton != null;
        }

        // A skeleton of the asset's data, with its initial skin and flips; null without data.
        internal static Skeleton NewSkeleton(SkeletonDataAsset asset, string skinName, bool flipX, bool flipY, bool quiet)
        {
            SkeletonData data = asset != null ? asset.GetSkeletonData(quiet) : null;
            if (data == null)
            {
                return null;
            }
            Skeleton skeleton = new Skeleton(data);
            skeleton.ScaleX = flipX ? -1f : 1f;
            skeleton.ScaleY = flipY ? -1f : 1f;
            if (!string.IsNullOrEmpty(skinName) && skinName != "default")
            {
                skeleton.SetSkin(skinName);
            }
            skeleton.SetSlotsToSetupPose();
            skeleton.UpdateWorldTransform();
            return skeleton;
        }

        protected void RaiseMaterialChange()
        {
            if (OnMaterialChange != null)
            {
                OnMaterialChange(this);
            }
        }

        public static T NewSpineGameObject<T>(SkeletonDataAsset skeletonDataAsset, bool quiet = false) where T : SkeletonRenderer
        {
            GameObject go = new GameObject("New Spine GameObject", typeof(MeshFilter), typeof(MeshRenderer));
            T component = go.AddComponent<T>();
            if (skeletonDataAsset != null)
            {
                component.skeletonDataAsset = skeletonDataAsset;
                component.Initialize(false, quiet);
            }
            return component;
        }
    }

    public partial class SkeletonAnimation : SkeletonRenderer, IAnimationStateComponent
    {
        [NonSerialized] public AnimationState state;
        public float timeScale = 1f;
        public bool loop;
        [SerializeField] protected string _animationName;
        // The game's: while set the animation does not advance.
        public bool FreezeAnimation;
        // The mode the component updates in now (updateWhenInvisible is the one for when it is
        // not seen).
        public UpdateMode UpdateMode = UpdateMode.FullUpdate;
        bool gray;

        public AnimationState AnimationState
        {
            get
            {
                Initialize(false);
                return state;
            }
        }

        // Setting it plays that animation on track 0 (looping as `loop`); null or empty clears
        // the track.
        public string AnimationName
        {
            get
            {
                TrackEntry entry = state != null ? state.GetCurrent(0) : null;
                return entry != null ? entry.Animation.Name : _animationName;
            }
            set
            {
                _animationName = value;
                if (!valid || state == null)
                {
                    return;
                }
                TrackEntry current = state.GetCurrent(0);
                if (string.IsNullOrEmpty(value))
                {
                    state.ClearTrack(0);
                }
                else if (current == null || current.Animation.Name != value || current.Loop != loop)
                {
                    Animation animation = skeleton.Data.FindAnimation(value);
                    if (animation != null)
                    {
                        state.SetAnimation(0, animation, loop);
                    }
                }
            }
        }

        public static SkeletonAnimation NewSkeletonAnimationGameObject(SkeletonDataAsset skeletonDataAsset, bool quiet = false)
        {
            return NewSpineGameObject<SkeletonAnimation>(skeletonDataAsset, quiet);
        }

        public override void Initialize(bool overwrite, bool quiet = false)
        {
            if (valid && !overwrite)
            {
                return;
            }
            base.Initialize(overwrite, quiet);
            if (!valid)
            {
                state = null;
                return;
            }
            state = new AnimationState(skeleton.Data);
            if (!string.IsNullOrEmpty(_animationName))
            {
                Animation animation = skeleton.Data.FindAnimation(_animationName);
                if (animation != null)
                {
                    state.SetAnimation(0, animation, loop);
                }
            }
        }

        // The game's: draws the skeleton in grey (with its grey material); the state is kept.
        public void SetGray(bool isGray)
        {
            if (gray == isGray)
            {
                return;
            }
            gray = isGray;
            RaiseMaterialChange();
        }

        public virtual void Update()
        {
            Update(Time.deltaTime);
        }

        public virtual void Update(float deltaTime)
        {
            if (!valid || state == null || FreezeAnimation || UpdateMode == UpdateMode.Nothing)
            {
                return;
            }
            state.Update(deltaTime * timeScale);
            state.Apply(skeleton);
            skeleton.UpdateWorldTransform();
        }
    }

    public partial class SkeletonMecanim : SkeletonRenderer
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public partial class SpineSkin : PropertyAttribute
    {
        public SpineSkin(string startsWith = "", string dataField = "", bool includeNone = true, bool fallbackToTextField = false, bool defaultAsEmptyString = false)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public partial class SpineAnimation : PropertyAttribute
    {
        public SpineAnimation(string startsWith = "", string dataField = "", bool includeNone = true, bool fallbackToTextField = false)
        {
        }
    }
}
