// Stand-in for spine-unity's SkeletonGraphic (with the game's SetSerparatorSlotNames) and
// BoneFollowerGraphic: a UI graphic that holds a skeleton and plays its AnimationState on the
// frame loop; separator slots split it into parts (child objects); nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
    public partial class SkeletonGraphic : MaskableGraphic, ISkeletonComponent, IAnimationStateComponent
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        public bool initialFlipX, initialFlipY;
        public string startingAnimation;
        public bool startingLoop;
        public float timeScale = 1f;
        public bool freeze;
        public bool unscaledTime;
        public UpdateMode updateWhenInvisible = UpdateMode.FullUpdate;
        public bool allowMultipleCanvasRenderers;
        public bool enableSeparatorSlots;
        public List<Slot> separatorSlots = new List<Slot>();
        readonly List<Transform> separatorParts = new List<Transform>();
        readonly MeshGenerator meshGenerator = new MeshGenerator();
        [NonSerialized] protected Skeleton skeleton;
        [NonSerialized] protected AnimationState state;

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

        public SkeletonData SkeletonData
        {
            get
            {
                Initialize(false);
                return skeleton != null ? skeleton.Data : null;
            }
        }

        public AnimationState AnimationState
        {
            get
            {
                Initialize(false);
                return state;
            }
        }

        public MeshGenerator MeshGenerator
        {
            get { return meshGenerator; }
        }

        // One part per run of slots between separator slots (one more than the separators).
        public List<Transform> SeparatorParts
        {
            get { return separatorParts; }
        }

        public static SkeletonGraphic NewSkeletonGraphicGameObject(SkeletonDataAsset skeletonDataAsset, Transform parent, Material material, string name = "New Spine GameObject")
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent, false);
            SkeletonGraphic graphic = go.AddComponent<SkeletonGraphic>();
            graphic.material = material;
            graphic.skeletonDataAsset = skeletonDataAsset;
            graphic.Initialize(false);
            return graphic;
        }

        protected override void Awake()
        {
            base.Awake();
            Initialize(false);
        }

        public void Initialize(bool overwrite)
        {
            if (skeleton != null && !overwrite)
            {
                return;
            }
            state = null;
            skeleton = SkeletonRenderer.NewSkeleton(skeletonDataAsset, initialSkinName, initialFlipX, initialFlipY, false);
            if (skeleton == null)
            {
                return;
            }
            SkeletonData data = skeleton.Data;
            state = new AnimationState(data);
            if (!string.IsNullOrEmpty(startingAnimation))
            {
                Animation animation = data.FindAnimation(startingAnimation);
                if (animation != null)
                {
                    state.SetAnimation(0, animation, startingLoop);
                }
            }
        }

        // The game's: the separator slots by name (names the skeleton lacks are skipped).
        public void SetSerparatorSlotNames(string[] slotNames)
        {
            separatorSlots.Clear();
            if (Skeleton == null)
            {
                return;
            }
            foreach (string slotName in slotNames)
            {
                Slot slot = skeleton.FindSlot(slotName);
                if (slot != null)
                {
                    separatorSlots.Add(slot);
                }
            }
        }

        public virtual void Update()
        {
            Update(unscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
        }

        public virtual void Update(float deltaTime)
        {
            if (skeleton == null || freeze || updateWhenInvisible == UpdateMode.Nothing && !IsActive())
            {
                return;
            }
            state.Update(deltaTime * timeScale);
            state.Apply(skeleton);
            skeleton.UpdateWorldTransform();
        }

        // Makes the separator parts that are still missing.
        public virtual void LateUpdate()
        {
            // The parts here are only empty RectTransform children with nothing drawn into them,
            // whereas spine-unity's graphic renders each run of slots between separators into its
            // own part.
            int parts = enableSeparatorSlots && allowMultipleCanvasRenderers && separatorSlots.Count > 0 ? separatorSlots.Count + 1 : 0;
            while (separatorParts.Count < parts)
            {
                GameObject part = new GameObject("Part[" + separatorParts.Count + "]", typeof(RectTransform));
                part.transform.SetParent(transform, false);
                separatorParts.Add(part.transform);
            }
        }

        // Sizes the rect to the skeleton's region attachments, in the skeleton's units.
        public void UpdateRectTransformSize()
        {
            if (Skeleton == null)
            {
                return;
            }
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (Slot slot in skeleton.Slots)
            {
                RegionAttachment region = slot.Attachment as RegionAttachment;
                if (region == null)
                {
                    continue;
                }
                for (int i = 0; i < 8; i += 2)
                {
                    float x, y;
                    slot.Bone.LocalToWorld(region.Offset[i], region.Offset[i + 1], out x, out y);
                    minX = Mathf.Min(minX, x);
                    maxX = Mathf.Max(maxX, x);
                    minY = Mathf.Min(minY, y);
                    maxY = Mathf.Max(maxY, y);
                }
            }
            if (minX <= maxX)
            {
                rectTransform.sizeDelta = new Vector2(maxX - minX, maxY - minY);
            }
        }
    }

    public partial class BoneFollowerGraphic : BoneFollowerBase
    {
        public SkeletonGraphic skeletonGraphic;

        protected override Component SkeletonComponent
        {
            get { return skeletonGraphic; }
        }

        protected override Skeleton FollowedSkeleton
        {
            get { return skeletonGraphic != null ? skeletonGraphic.Skeleton : null; }
        }

        // A graphic's skeleton units are canvas pixels.
        protected override float Scale
        {
            get
            {
                Canvas canvas = skeletonGraphic.canvas;
                return canvas != null ? canvas.referencePixelsPerUnit : 100f;
            }
        }
    }
}
