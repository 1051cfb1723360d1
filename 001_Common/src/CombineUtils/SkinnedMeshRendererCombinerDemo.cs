/*
 * Demonstrates the combiner on a character. Every SkinnedMeshRenderer found under this object
 * becomes a combine part, with bones referenced by name and its own slot in a horizontal strip of
 * the atlas. Start disables the source renderers and bakes, then repeats a release-and-bake cycle
 * five times with one-second gaps. Bone names are resolved by searching the Transforms cached in
 * Awake. The combine-instance class is a plain holder that reads the material live from the
 * renderer it wraps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace CombineUtils {
    public class SkinnedMeshRendererCombineInstanceDemo : ISkinnedMeshRendererCombineInstance {
        protected string m_RootBone;
        protected Rect m_TextureOffsetRect;
        protected SkinnedMeshRenderer m_SkinnedMeshRenderer;
        protected ActorAnimatorLayerInfo m_ActorAnimatorLayerInfo;

        /// <summary>
        /// Always 0 for this demo part.
        /// </summary>
        public int bodyPartAnimatorType { get { return 0; } }

        protected List<string> m_Bones = new List<string>();

        public SkinnedMeshRendererCombineInstanceDemo(List<string> boneNames, string rootBone, Rect textureOffsetRect, SkinnedMeshRenderer skinnedMeshRenderer) {
            m_Bones = boneNames;
            m_RootBone = rootBone;
            m_TextureOffsetRect = textureOffsetRect;
            m_SkinnedMeshRenderer = skinnedMeshRenderer;
        }

        /// <summary>
        /// Returns a new array on each read, in the order the names were given, and Combine uses
        /// that order as the bone index order.
        /// </summary>
        public string[] bones {
            get {
                return m_Bones.ToArray();
            }
        }
        public string rootBone {
            get {
                return m_RootBone;
            }
        }
        public Rect textureOffsetRect {
            get {
                return m_TextureOffsetRect;
            }
        }
        public SkinnedMeshRenderer skinnedMeshRenderer {
            get {
                return m_SkinnedMeshRenderer;
            }
        }
        public Material sharedMaterial {
            get {
                return m_SkinnedMeshRenderer.sharedMaterial;
            }
        }
    }
    public class SkinnedMeshRendererCombinerDemo : MonoBehaviour {
        public Transform m_BoneRoot; //mesh bone 根节点
        public Transform m_RootBone;
        public Transform[] m_Bones;
        public string[] m_BonesNames;

        public Mesh m_CombinedMesh;
        public SkinnedMeshRenderer m_CombinedSkinnedMeshRenderer;

        public SkinnedMeshRendererCombiner m_SkinnedMeshRendererCombiner;
        public List<TextureAtlas> m_TextureAltasCache = new List<TextureAtlas>();

        public List<ISkinnedMeshRendererCombineInstance> m_SkinnedMeshRendererCombineInstanceDemo = new List<ISkinnedMeshRendererCombineInstance>();

        Transform[] m_BoneTransform;

        void Awake() {
            // Adds the combined SkinnedMeshRenderer to this object and wires up name-based bone
            // lookup.
            m_SkinnedMeshRendererCombiner = new SkinnedMeshRendererCombiner(gameObject);
            m_SkinnedMeshRendererCombiner.tryGetBoneCallback = TryGetBone;

            // Includes this object's own Transform, and TryGetBone scans this array.
            m_BoneTransform = gameObject.GetComponentsInChildren<Transform>();

            float offsetU = 0f;
            // Each part gets a square of 0.5/32 = 0.015625 in UV space. Part i starts at u = i ×
            // 0.015625, and all parts sit at v = 0.
            float sizeU = 0.5f / 32;

            SkinnedMeshRenderer[] skins = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int i = 0; i < skins.Length; i++) {
                List<string> boneStringList = new List<string>();
                foreach (Transform boneTrans in skins[i].bones) {
                    boneStringList.Add(boneTrans.name);
                }
                m_SkinnedMeshRendererCombineInstanceDemo.Add(new SkinnedMeshRendererCombineInstanceDemo(boneStringList, "", new Rect(offsetU, 0f, sizeU, sizeU), skins[i]));
                offsetU += sizeU;
            }
        }


        /// <summary>
        /// Searches linearly by name. With duplicate names the first match in the cached array
        /// wins, and a miss returns false with a null bone.
        /// </summary>
        bool TryGetBone(string name, out Transform outBone) {
            for (int i = 0; i < m_BoneTransform.Length; i++) {
                if (m_BoneTransform[i].name == name) {
                    outBone = m_BoneTransform[i];
                    return true;
                }
            }
            outBone = null;
            return false;
        }



        /// <summary>
        /// Hides the source renderers; the combined renderer is enabled by Combine when it
        /// finishes.
        /// </summary>
        SkinnedMeshRenderer[] PreBake() {
            SkinnedMeshRenderer[] skins = GetComponentsInChildren<SkinnedMeshRenderer>();

            foreach (SkinnedMeshRenderer skin in skins) {
                skin.enabled = false;
            }

            return skins;
        }

        void Release() {
            m_SkinnedMeshRendererCombiner.Release();
        }

        /// <summary>
        /// Only the array's length is checked here, because the parts come from the list built in
        /// Awake. m_BoneRoot becomes the root bone, and a single atlas entry is requested with
        /// property ID 0 and size 1024.
        /// </summary>
        void Bake(SkinnedMeshRenderer[] skins) {
            if (skins.Length == 0) return;
            StartCoroutine(m_SkinnedMeshRendererCombiner.Combine(m_BoneRoot, m_SkinnedMeshRendererCombineInstanceDemo, delegate (bool o) {
            }, new TextureCombineAltasInfo[] { new TextureCombineAltasInfo { textureHashID = 0, textureSize = 1024 } }));
        }

        void Start() {
            StartCoroutine(DelayBake());
        }
        /// <summary>
        /// Bakes six times in total: once at the start and once after each of five release cycles.
        /// Each cycle waits one second before the release and one second after it.
        /// </summary>
        IEnumerator DelayBake() {
            SkinnedMeshRenderer[] skins = PreBake();
            Bake(skins);

            for (int i = 0; i < 5; i++) {
                yield return new WaitForSeconds(1f);

                Release();

                yield return new WaitForSeconds(1f);

                Bake(skins);
            }
        }

        void OnDrawGizmosSelected() {
            Gizmos.color = Color.white;
            for (int i = 0; i < m_Bones.Length; i++) {
                var bone = m_Bones[i];
                Gizmos.color = Color.yellow;
                Gizmos.DrawLine(bone.transform.position, bone.parent.transform.position);
                Gizmos.color = Color.red;
                Gizmos.DrawSphere(bone.transform.position, 0.01f);
            }
        }
    }
}
