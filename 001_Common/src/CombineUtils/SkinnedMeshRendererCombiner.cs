/*
 * Merges several skinned mesh parts into one SkinnedMeshRenderer added to the owner object, and
 * packs each requested material texture of the parts into a shared atlas. Combine runs as a
 * coroutine. It gathers bone transforms, submeshes, source textures and UVs for each part, remaps
 * the UVs into each part's atlas rectangle, builds the atlases one per frame, then merges the
 * meshes and binds the bones, root bone and material. Atlases made by a run stay in
 * m_TextureAltasCache until Release frees them, while the mesh and renderer are kept and reused by
 * the next Combine. The renderer stays disabled from the start of Combine until it finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace CombineUtils {
    public class SkinnedMeshRendererCombiner {
        public TryGetBoneDelegate tryGetBoneCallback {
            get ;
            set ;
        }

        /// <summary>
        /// Holds the atlases from Combine runs. Release passes each one to
        /// SkinnedMeshTextureCombiner.FreeTextureAtlas and empties the list, and a second Combine
        /// without a Release adds to it.
        /// </summary>
        public List<TextureAtlas> m_TextureAltasCache = new List<TextureAtlas>();
        public Mesh m_CombinedMesh;
        public SkinnedMeshRenderer m_CombinedSkinnedMeshRenderer;
        public GameObject m_GameObject;
        public delegate bool TryGetBoneDelegate(string name, out Transform bone);

        public SkinnedMeshRendererCombiner(GameObject owner) {
            m_GameObject = owner;
            // The combined renderer lives on the owner GameObject itself and stays disabled until
            // a Combine finishes.
            m_CombinedSkinnedMeshRenderer = m_GameObject.AddComponent<SkinnedMeshRenderer>();
            m_CombinedSkinnedMeshRenderer.enabled = false;
        }

        /// <summary>
        /// Must be driven as a coroutine, for example through StartCoroutine. tryGetBoneCallback
        /// has to be assigned first, because it is invoked for every bone name. Each atlas entry is
        /// a material texture property ID plus an atlas size. An empty part list reports false and
        /// does nothing else; otherwise finishCallback gets true at the end, even when an atlas
        /// could not be allocated.
        /// </summary>
        public IEnumerator Combine(Transform rootBone, List<ISkinnedMeshRendererCombineInstance> smrCombineInstance, Action<bool> finishCallback, TextureCombineAltasInfo[] atlasTextureHashAndSizeArray, string newMaterialShaderName = null) {
            if (smrCombineInstance.Count == 0) {
                if (finishCallback != null) {
                    finishCallback(false);
                }
                yield break;
            }

            m_CombinedSkinnedMeshRenderer.enabled = false;

            List<SkinnedMeshTextureCombineInstance> SMTCombineInstanceList = Pools.ListPool<SkinnedMeshTextureCombineInstance>.Get();
            // Creates one texture combine instance per atlas entry, and each is later fed the
            // matching texture of every part, in part order.
            for (int i = 0; i < atlasTextureHashAndSizeArray.Length; i++) {
                int textureHashID = atlasTextureHashAndSizeArray[i].textureHashID;
                int atlasSize = atlasTextureHashAndSizeArray[i].textureSize;
                SkinnedMeshTextureCombineInstance inst = SkinnedMeshTextureCombineInstance.Create(textureHashID,
                    atlasSize);
                SMTCombineInstanceList.Add(inst);
            }

            List<CombineInstance> combineInstances = Pools.ListPool<CombineInstance>.Get();
            List<Transform> bones_toCombine = Pools.ListPool<Transform>.Get();
            List<Vector2[]> uvList_toCombine = Pools.ListPool<Vector2[]>.Get();


            int totalVertexCount = 0;
            for (int i = 0; i < smrCombineInstance.Count; i++) {
                SkinnedMeshRenderer original_smr = smrCombineInstance[i].skinnedMeshRenderer;
                Material original_Smr_Material = smrCombineInstance[i].sharedMaterial;
                foreach (string boneName in smrCombineInstance[i].bones) {
                    Transform bone;
                    // Bones that the callback cannot find are kept as null entries, so the indices
                    // of later bones still match the mesh bone weights.
                    if (!tryGetBoneCallback(boneName, out bone)) {
                        bone = null;
                    }
                    bones_toCombine.Add(bone);
                }

                // Every submesh becomes its own CombineInstance, and all of them are merged into a
                // single submesh further down.
                for (int j = 0; j < original_smr.sharedMesh.subMeshCount; j++)
                {
                    CombineInstance combineInstance = new CombineInstance();
                    combineInstance.mesh = original_smr.sharedMesh;
                    combineInstance.subMeshIndex = j;
                    combineInstances.Add(combineInstance);
                }
                foreach (SkinnedMeshTextureCombineInstance inst in SMTCombineInstanceList)
                {
                    // Called once per part, in part order, so sub-texture index i matches part i
                    // when copying into the atlas below.
                    inst.AddSubTextureToCombine(original_Smr_Material);
                }

                uvList_toCombine.Add(original_smr.sharedMesh.uv);
                // The vertex count is taken from the UV array length, so each part's UVs must
                // cover all its vertices for the atlas UV array to line up with the merged mesh.
                totalVertexCount += original_smr.sharedMesh.uv.Length;
            }

            if (!m_CombinedMesh) m_CombinedMesh = new Mesh();
            Vector2[] atlasUV_toCombine = new Vector2[totalVertexCount];

            // Remaps each UV into its part's rect. With a rect running from x 0.015625 to 0.03125,
            // u = 0.5 becomes 0.0234375. j2 runs across parts in the same order the meshes are
            // merged.
            int j2 = 0;
            for (int i = 0; i < smrCombineInstance.Count; i++) {
                Rect Rect = smrCombineInstance[i].textureOffsetRect;
                foreach (Vector2 vertex in uvList_toCombine[i]) {
                    atlasUV_toCombine[j2].x = Mathf.Lerp(Rect.xMin, Rect.xMax, vertex.x);
                    atlasUV_toCombine[j2].y = Mathf.Lerp(Rect.yMin, Rect.yMax, vertex.y);
                    j2++;
                }
            }

            // Hands control back for a frame before the texture work starts.
            yield return null;

            foreach (SkinnedMeshTextureCombineInstance inst in SMTCombineInstanceList) {
                // The atlas takes the format of the first part's texture for this property.
                Texture2D texture2D = inst.subTextureList[0];
                TextureAtlas combinedAtlasTextureCache = inst.AllocAtlas(texture2D.format);

                // When no atlas can be allocated, the error is logged and the run carries on, and
                // no atlas is cached for this property.
                if (combinedAtlasTextureCache == null) {
                    Debug.LogErrorFormat("unable to Combine Texture name = {0} format = {1}", texture2D.name, texture2D.format);
                } else {
                    for (int i = 0; i < smrCombineInstance.Count; i++) {
                        Rect Rect = smrCombineInstance[i].textureOffsetRect;

                        inst.CopySubTextureToAtlas(Rect, i);
                    }

                    inst.ApplyAtlas(combinedAtlasTextureCache);
                    m_TextureAltasCache.Add(combinedAtlasTextureCache);

                    // Builds one atlas per frame.
                    yield return null;
                }
            }

            // mergeSubMeshes is true and useMatrices is false, so all parts end up in one submesh
            // and the vertices keep their own mesh-space positions.
            m_CombinedMesh.CombineMeshes(combineInstances.ToArray(), true, false);
            m_CombinedSkinnedMeshRenderer.sharedMesh = m_CombinedMesh;
            // Replaces the merged UVs with the atlas-space UVs built above.
            m_CombinedSkinnedMeshRenderer.sharedMesh.uv = atlasUV_toCombine;
            m_CombinedSkinnedMeshRenderer.bones = bones_toCombine.ToArray();
            m_CombinedSkinnedMeshRenderer.rootBone = rootBone;

            // Without a shader name, the renderer's existing material is changed in place. When it
            // has none (first run, or after Release), it gets a copy of the first part's material.
            if (string.IsNullOrEmpty(newMaterialShaderName) == false) {
                m_CombinedSkinnedMeshRenderer.sharedMaterial = new Material(Shader.Find(newMaterialShaderName));
            } else if (m_CombinedSkinnedMeshRenderer.sharedMaterial == null) {
                m_CombinedSkinnedMeshRenderer.sharedMaterial = new Material(smrCombineInstance[0].sharedMaterial);
            }
            Material mat = m_CombinedSkinnedMeshRenderer.sharedMaterial;

            // Points each texture property of the material at its atlas, then returns the instance
            // to its pool, which also frees any raw buffer it held.
            foreach (SkinnedMeshTextureCombineInstance inst in SMTCombineInstanceList) {
                inst.SetMaterial(mat);

                SkinnedMeshTextureCombineInstance.Release(inst);
            }


            Pools.ListPool<CombineInstance>.Recycle(combineInstances);
            Pools.ListPool<Transform>.Recycle(bones_toCombine);
            Pools.ListPool<Vector2[]>.Recycle(uvList_toCombine);
            Pools.ListPool<SkinnedMeshTextureCombineInstance>.Recycle(SMTCombineInstanceList);

            m_CombinedSkinnedMeshRenderer.enabled = true;
            if (finishCallback != null) {
                finishCallback(true);
            }
        }

        /// <summary>
        /// Frees the atlases and detaches the bones, root bone and material, but keeps the cleared
        /// mesh object. The next Combine reuses that mesh and, when no shader name is given, copies
        /// a fresh material from its first part.
        /// </summary>
        public void Release() {
            if (m_CombinedMesh) {
                m_CombinedMesh.Clear();
            }

            foreach (TextureAtlas cache in m_TextureAltasCache) {
                SkinnedMeshTextureCombiner.FreeTextureAtlas(cache);
            }
            m_TextureAltasCache.Clear();
            m_CombinedSkinnedMeshRenderer.enabled = false;
            m_CombinedSkinnedMeshRenderer.bones = null;
            m_CombinedSkinnedMeshRenderer.rootBone = null;
            m_CombinedSkinnedMeshRenderer.sharedMaterial = null;
        }
    }

}
