// Stand-in for spine-unity's BoneFollower (and what BoneFollowerGraphic shares with it),
// SkeletonUtility and SkeletonUtilityBone: a follower really takes its bone's place (and turn and
// flip) under the skeleton's transform after each frame; SkeletonUtility really makes a
// GameObject for a bone (or the whole hierarchy).
using UnityEngine;

namespace Spine.Unity
{
    // What BoneFollower and BoneFollowerGraphic share: the bone to follow, and what to follow of it.
    public abstract partial class BoneFollowerBase : MonoBehaviour
    {
        public string boneName;
        [System.NonSerialized] public Bone bone;
        public bool followXYPosition = true;
        public bool followZPosition = true;
        public bool followBoneRotation = true;
        /// <summary>
        /// Kept but never read: BoneFollowing.Follow takes no scale flag, so the follower never
        /// takes on the bone's scale, which spine-unity's follower does when this is set.
        /// </summary>
        public bool followLocalScale;
        public bool followSkeletonFlip = true;

        protected abstract Component SkeletonComponent { get; }
        protected abstract Skeleton FollowedSkeleton { get; }
        protected abstract float Scale { get; }

        public bool SetBone(string name)
        {
            boneName = name;
            bone = SkeletonComponent != null && FollowedSkeleton != null ? FollowedSkeleton.FindBone(name) : null;
            return bone != null;
        }

        void LateUpdate()
        {
            if (SkeletonComponent == null || FollowedSkeleton == null)
            {
                return;
            }
            if (bone == null && !string.IsNullOrEmpty(boneName))
            {
                SetBone(boneName);
            }
            if (bone != null)
            {
                BoneFollowing.Follow(transform, SkeletonComponent.transform, FollowedSkeleton, bone, Scale,
                    followXYPosition, followZPosition, followBoneRotation, followSkeletonFlip);
            }
        }
    }

    public partial class BoneFollower : BoneFollowerBase
    {
        public SkeletonRenderer skeletonRenderer;

        protected override Component SkeletonComponent
        {
            get { return skeletonRenderer; }
        }

        protected override Skeleton FollowedSkeleton
        {
            get { return skeletonRenderer != null ? skeletonRenderer.Skeleton : null; }
        }

        protected override float Scale
        {
            get { return 1f; }
        }
    }

    internal static class BoneFollowing
    {
        // Places `follower` on the bone, whose world values are in `skeletonTransform`'s space
        // (times `scale`).
        public static void Follow(Transform follower, Transform skeletonTransform, Skeleton skeleton, Bone bone, float scale,
            bool xy, bool z, bool rotation, bool flip)
        {
            Vector3 world = skeletonTransform.TransformPoint(new Vector3(bone.WorldX * scale, bone.WorldY * scale, 0f));
            if (xy)
            {
                Vector3 p = follower.position;
                follower.position = new Vector3(world.x, world.y, z ? world.z : p.z);
            }
            if (rotation)
            {
                // The bone's local rotations up the chain are summed, so the parents' non-uniform
                // scale and shear are left out here, unlike spine-unity, whose world rotation
                // includes them.
                float angle = bone.Rotation;
                for (Bone b = bone.Parent; b != null; b = b.Parent)
                {
                    angle += b.Rotation;
                }
                follower.rotation = skeletonTransform.rotation * Quaternion.Euler(0f, 0f, angle);
            }
            if (flip)
            {
                Vector3 s = follower.localScale;
                s.x = Mathf.Abs(s.x) * Mathf.Sign(skeleton.ScaleX);
                s.y = Mathf.Abs(s.y) * Mathf.Sign(skeleton.ScaleY);
                follower.localScale = s;
            }
        }
    }

    public partial class SkeletonUtilityBone : MonoBehaviour
    {
        public enum Mode
        {
            Follow,
            Override
        }

        /// <summary>
        /// Only holds settings: in this stub nothing moves the spawned object with its bone or
        /// writes its transform back to the bone each frame, as spine-unity's Follow and Override
        /// modes do.
        /// </summary>
        public string boneName;
        public Mode mode;
        public bool position, rotation, scale;
        [System.NonSerialized] public Bone bone;
    }

    public partial class SkeletonUtility : MonoBehaviour
    {
        public Transform boneRoot;

        Skeleton Skeleton
        {
            get
            {
                ISkeletonComponent component = GetComponent<ISkeletonComponent>();
                return component != null ? component.Skeleton : null;
            }
        }

        public GameObject SpawnBone(Bone bone, Transform parent, SkeletonUtilityBone.Mode mode, bool pos, bool rot, bool sca)
        {
            GameObject go = new GameObject(bone.Data.Name);
            go.transform.SetParent(parent, false);
            go.transform.localPosition = new Vector3(bone.X, bone.Y, 0f);
            go.transform.localRotation = Quaternion.Euler(0f, 0f, bone.Rotation);
            go.transform.localScale = new Vector3(bone.ScaleX, bone.ScaleY, 1f);
            SkeletonUtilityBone utilityBone = go.AddComponent<SkeletonUtilityBone>();
            utilityBone.boneName = bone.Data.Name;
            utilityBone.bone = bone;
            utilityBone.mode = mode;
            utilityBone.position = pos;
            utilityBone.rotation = rot;
            utilityBone.scale = sca;
            return go;
        }

        // A GameObject for every bone, from the root down, under boneRoot (made when missing).
        public GameObject SpawnHierarchy(SkeletonUtilityBone.Mode mode, bool pos, bool rot, bool sca)
        {
            Skeleton skeleton = Skeleton;
            if (skeleton == null || skeleton.RootBone == null)
            {
                return null;
            }
            if (boneRoot == null)
            {
                GameObject root = new GameObject("SkeletonUtility-SkeletonRoot");
                root.transform.SetParent(transform, false);
                boneRoot = root.transform;
            }
            return SpawnTree(skeleton, skeleton.RootBone, boneRoot, mode, pos, rot, sca);
        }

        GameObject SpawnTree(Skeleton skeleton, Bone bone, Transform parent, SkeletonUtilityBone.Mode mode, bool pos, bool rot, bool sca)
        {
            GameObject go = SpawnBone(bone, parent, mode, pos, rot, sca);
            foreach (Bone child in skeleton.Bones)
            {
                if (child.Parent == bone)
                {
                    SpawnTree(skeleton, child, go.transform, mode, pos, rot, sca);
                }
            }
            return go;
        }
    }
}
