/*
 * Binds a skinned attachment's SkinnedMeshRenderer to the root bone and bones named in m_BoneInfo,
 * looked up through an IHardPointFinder. Binding runs once and is guarded by m_HasBoundToBone.
 * Both forceRebind and OnDespawn clear the bone data and the flag, so the next bind runs in full.
 */
using Common;
using ConfigData;
using UnityEngine;

namespace ActorSystem
{
    public class AttachmentSkinBehavior : AttachmentBehavior
    {
        public SkinnedMeshRenderer _skinedMeshRender;
        public BoneInfo m_BoneInfo;

        protected bool m_HasBoundToBone;
        public bool m_SkinHasAnimatorController;

        #region Public

        public override void BindSkinnedMesh(IHardPointFinder boneDict, bool forceRebind = false)
        {
            if (forceRebind)
            {
                //force clean bind data
                _skinedMeshRender.rootBone = null;
                _skinedMeshRender.bones = null;
                m_HasBoundToBone = false;
            }

            BindSkinnedMesh_Impl(boneDict);
        }
        #endregion

        #region Protected
        protected void BindSkinnedMesh_Impl(IHardPointFinder boneMap)
        {
            if (m_HasBoundToBone)
            {
                return;
            }
            Transform rootBone;
            if (!boneMap.GetHardPoint(m_BoneInfo.rootBone, out rootBone, false, true))
            {
                _skinedMeshRender.bones = null;
                _skinedMeshRender.rootBone = null;
                return;
            }

            // The array matches the length of m_BoneInfo.bones, so index i always refers to the
            // same bone name.
            Transform[] bones = new Transform[m_BoneInfo.bones.Length];
            if (!m_SkinHasAnimatorController)
            {
                for (int i = 0; i < m_BoneInfo.bones.Length; ++i)
                {
                    Transform node = null;
                    if (!boneMap.GetHardPoint(m_BoneInfo.bones[i], out node, false, false))
                    {
                        // Without an animator controller, a missing bone falls back to the root
                        // bone; for bone names ["a","b"] where "b" is not found, the result is [a,
                        // root].
                        bones[i] = rootBone;
                        continue;
                    }

                    bones[i] = node;
                }
            }
            else
            {
                // Builds this attachment's own lookup so bones inside its own hierarchy can stand
                // in for ones the finder lacks.
                this.CacheChildTransform();

                for (int i = 0; i < m_BoneInfo.bones.Length; ++i)
                {
                    Transform node = null;
                    if (!boneMap.GetHardPoint(m_BoneInfo.bones[i], out node, false, false))
                    {
                        // Here m_HardPoints is already built by the call above; if a bone is found
                        // in neither place, the renderer is left unbound.
                        if (!m_HardPoints.TryGetValue(m_BoneInfo.bones[i], out node))
                        {
                            _skinedMeshRender.bones = null;
                            _skinedMeshRender.rootBone = null;
                            return;
                        }
                    }

                    bones[i] = node;
                }
            }
            _skinedMeshRender.rootBone = rootBone;
            _skinedMeshRender.bones = bones;

            // The flag is set only on full success, so a failed bind is tried again on the next
            // call.
            m_HasBoundToBone = true;
        }

        public override void OnDespawn()
        {
            _skinedMeshRender.rootBone = null;
            _skinedMeshRender.bones = null;
            m_HasBoundToBone = false;
            base.OnDespawn();
        }
        #endregion
    }
}
