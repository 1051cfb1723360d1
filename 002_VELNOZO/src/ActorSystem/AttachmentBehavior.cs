/*
 * Manages a pooled attachment model: its renderer list, the child attachments hung under it, and a
 * lookup from transform names to transforms ("hard points"). When the pool creates it, OnCreate
 * builds the hard-point lookup and sets up the renderer group. The group is built either by
 * CacheRenderers or from RendererArray, and then each renderer's shared materials are saved so
 * OnRespawn can put them back. OnDespawn moves hang-node attachments back under this transform and
 * notifies the modifiers, and OnDestroy returns the pooled collections. Layer, sorting-layer and
 * renderer queries go to the base group when cacheRendererInRuntime is set, and otherwise to
 * RendererArray directly.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;
using UnityEngine.Rendering;
using Pools;
using PoolSystem;
using ConfigData;

namespace ActorSystem
{
    /// <summary>
    /// Pairs a hard-point name with the attachment that should be parented there; mainRenderers
    /// reads through to that attachment and is null when none is assigned.
    /// </summary>
    [System.Serializable]
    public class HangNode
    {
        public string _hangName;
        public AttachmentBehavior _attachment;
        public List<UnityEngine.Renderer> mainRenderers => 
            _attachment == null ? null : _attachment.mainRenderers; 
    }
    
    public class AttachmentBehavior : RendererGroupBehaviour, IPooledRuntimeComponent
    {
        [SerializeField]
        protected List<UnityEngine.Renderer> RendererArray;

        PooledAsset m_PooledAsset;
        public eRenderBody IsRenderBody;
        public HangNode[] _hangNodes;
        protected bool m_IsSeeThroughEnabled;
        protected int m_IsRendererSupportsSeeThrough;
        public bool hasActorAnimControl;
        public int m_PoseID = 0;
        public bool m_CastShadow = true;
        public float m_HeightOffset = 0f;
        public eBodyParts BodyPartID = eBodyParts.UNKNOWN;
        // caching child transform

        public bool cacheChildTransform = false;
        [SerializeField]
        public bool cacheRendererInRuntime = false;

        [UnityEngine.SerializeField]
        protected Transform[] m_CacheChildTransformArray = null;

        /// <summary>
        /// Stays -1 until SetSortingLayer records the last value passed in.
        /// </summary>
        protected int m_SortingLayer = -1;

        /// <summary>
        /// Null until populated; every loop over it checks for null first.
        /// </summary>
        List<IAttachmentBehaviorModifier> m_AttachmentBehaviorModifier;

        /// <summary>
        /// Maps a transform name to its transform. It is rented from s_Pool by CacheChildTransform
        /// and handed back in OnDestroy; while it is null, GetHardPoint reports every key as
        /// missing.
        /// </summary>
        protected Dictionary<string, Transform> m_HardPoints = null;
        public int m_Priority = -1;

        /// <summary>
        /// Stays -1 until SetRendererLayer records the last layer passed in.
        /// </summary>
        protected int m_RendererLayer = -1;
        /// <summary>
        /// Holds one sharedMaterials array per non-null renderer, in renderer order.
        /// SaveRendererProperty fills it and RestoreRenderers reads it by the same index.
        /// </summary>
        protected List<Material[]> m_SharedMaterials;
        #region Property
        public List<Renderer> mainRenderers
        {
            get
            {
                return RendererArray;
            }
            set
            {
                RendererArray = value;
            }
        }

        /// <summary>
        /// Reads true only for eBody, so any other enum value reads as false; writing false always
        /// stores eAttachment.
        /// </summary>
        public bool IsRenderBodyToggle
        {
            get
            {
                return IsRenderBody == eRenderBody.eBody;
            }
            set
            {
                if (value)
                {
                    this.IsRenderBody = eRenderBody.eBody;
                }
                else
                {
                    this.IsRenderBody = eRenderBody.eAttachment;
                }
            }
        }
        [HideInInspector]
        public Transform[] cacheChildTransformArray
        {
            get { return m_CacheChildTransformArray; }
            set { m_CacheChildTransformArray = value; }
        }
        #endregion
        /// <summary>
        /// Shared by all instances; OnRecycleHardPoint empties each dictionary as it is recycled,
        /// so a reused lookup carries no names from its previous owner.
        /// </summary>
        static Pools.ObjectPool<Dictionary<string, Transform>> s_Pool = new Pools.ObjectPool<Dictionary<string, Transform>>(null,
            OnRecycleHardPoint, 16);
        static void OnRecycleHardPoint(Dictionary<string, Transform> lookup)
        {
            lookup.Clear();
        }
        /// <summary>
        /// Builds the lookup once, and later calls return at once. With cacheChildTransform set, it
        /// maps every descendant by name; otherwise it maps only the serialized array, which is
        /// then dropped because it has been consumed.
        /// </summary>
        public void CacheChildTransform()
        {
            if (m_HardPoints != null)
            {
                return;
            }
            m_HardPoints = s_Pool.Get();
            // Add would throw on an existing key; it is safe here because the dictionary was just
            // taken from the pool and recycled dictionaries are cleared.
            m_HardPoints.Add("HP_MODEL_ROOT", transform);
            if (cacheChildTransform)
            {
                var rndList = Pools.ListPool<Transform>.Get();
                // Passing true includes inactive children, and the result also contains this
                // transform itself.
                GetComponentsInChildren<Transform>(true, rndList);

                for (int i = 0; i < rndList.Count; ++i)
                {
                    Transform t = rndList[i];
                    // Uses the indexer so duplicate names overwrite instead of throwing, and the
                    // last transform in the search order wins; a child named HP_MODEL_ROOT would
                    // replace the root entry.
                    m_HardPoints[t.name] = t;
                }
                Pools.ListPool<Transform>.Recycle(rndList);
            }
            else
            {
                if (m_CacheChildTransformArray != null&&m_CacheChildTransformArray.Length>0)
                {
                    for (int i = 0; i < m_CacheChildTransformArray.Length; ++i)
                    {
                        m_HardPoints[m_CacheChildTransformArray[i].name] = m_CacheChildTransformArray[i];
                    }
                    m_CacheChildTransformArray = null;
                }
            }
        }

        //if not cache return false;
        public bool GetHardPoint(string key, out Transform node, bool logError = true)
        {
            if (m_HardPoints == null)
            {
                node = null;
                return false;
            }
            if (!this.m_HardPoints.TryGetValue(key, out node))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Destroys each hang-node attachment's GameObject immediately rather than at the end of
        /// the frame.
        /// </summary>
        public void CleanRelationNode()
        {
            if (_hangNodes != null)
            {
                for (int i = 0; i < _hangNodes.Length; ++i)
                {
                    DestroyImmediate(_hangNodes[i]._attachment.gameObject);
                }
            }
        }

        /// <summary>
        /// Reparents each hang-node attachment back under this transform with worldPositionStays
        /// false, keeping its local pose, so it goes back to the pool together with this object.
        /// </summary>
        protected void ResetRelationNode()
        {
            if (_hangNodes != null)
            {
                for (int i = 0; i < _hangNodes.Length; ++i)
                {
                    _hangNodes[i]._attachment.transform.SetParent(transform, false);
                }
            }
        }

        /// <summary>
        /// Hang-node attachments may be parented under another hierarchy after BindHangNodes, so
        /// they are toggled one by one rather than relying on this object's active state.
        /// </summary>
        public void SetActiveObj(bool active)
        {
            this.gameObject.SetActive(active);
            if (_hangNodes != null)
            {
                for (int i = 0; i < _hangNodes.Length; ++i)
                {
                    _hangNodes[i]._attachment.gameObject.SetActive(active);
                }
            }
        }
        public virtual void BindSkinnedMesh(IHardPointFinder hardPointFinder, bool forceRebind = false)
        {
        }
        public virtual void LoadSprite(string node, string abName, string assetName)
        {
        }
        /// <summary>
        /// Each attachment is moved onto its named hard point with its local pose kept. Its skinned
        /// mesh is force-rebound whether or not that point was found, so an attachment with no hang
        /// point stays where it is but is still bound.
        /// </summary>
        public virtual void BindHangNodes(IHardPointFinder hardPointFinder)
        {
            if (_hangNodes == null)
            {
                return;
            }
            for (int i = 0; i < _hangNodes.Length; ++i)
            {
                HangNode node = _hangNodes[i];
                AttachmentBehavior attachment = node._attachment;

                Transform hangPoint;
                if (hardPointFinder.GetHardPoint(node._hangName, out hangPoint, true, true))
                {
                    attachment.transform.SetParent(hangPoint, false);
                }

                attachment.BindSkinnedMesh(hardPointFinder, true);
            }
        }
        protected void SetRendererLayer_Internal(int layer)
        {
            for (int i = 0; i < RendererArray.Count; ++i)
            {
                RendererArray[i].gameObject.layer = layer;
            }
        }

        public override void SetRendererLayer(int layer)
        {
            // The layer is stored before the branch, so it is recorded whichever path applies it.
            m_RendererLayer = layer;
            if (this.cacheRendererInRuntime)
            {
                base.SetRendererLayer(layer);
                return;
            }

            SetRendererLayer_Internal(layer);
        }
        protected void SetSortingLayer_Internal(int sortingLayer)
        {
            for (int i = 0; i < RendererArray.Count; ++i)
            {
                RendererArray[i].sortingLayerID = sortingLayer;
            }
        }

        public void SetSortingLayer(int sortingLayer)
        {
            // The sorting layer is stored before the branch, so it is recorded whichever path
            // applies it.
            m_SortingLayer = sortingLayer;
            if (this.cacheRendererInRuntime)
            {
                base.SetSortingLayer(sortingLayer);
                return;
            }

            SetSortingLayer_Internal(sortingLayer);
        }

        protected void GetRenderers_Internal(List<Renderer> renderers)
        {
            renderers.AddRange(RendererArray);
        }

        /// <summary>
        /// Appends to the caller's list without clearing it first.
        /// </summary>
        public override void GetRenderers(List<Renderer> renderers)
        {
            
            if (this.cacheRendererInRuntime)
            {
                base.GetRenderers(renderers);
                return;
            }

            GetRenderers_Internal(renderers);
        }


        public void ShowEffect(EffectQuality quality)
        {
        }

        /// <summary>
        /// Snapshots the shared materials of the renderers in rendererGroup; null entries are
        /// logged and skipped.
        /// </summary>
        void SaveRendererProperty()
        {
            List<Renderer> rndArray = this.rendererGroup.renderers;
            if (rndArray != null)
            {
                m_SharedMaterials = Pools.ListPool<Material[]>.Get();
                for (int i = 0; i < rndArray.Count; ++i)
                {
                    var rnd = rndArray[i];
                    if (rnd == null)
                    {
                        UnityEngine.Debug.LogError("渲染器列表存在null, index " + i);
                        continue;
                    }
                    m_SharedMaterials.Add(rnd.sharedMaterials);
                }
            }
        }

        #region IPooledRuntimeComponent
        /// <summary>
        /// The order matters: hard points are built first, then the renderer group, and the
        /// material snapshot last, because SaveRendererProperty reads rendererGroup.renderers.
        /// </summary>
        public void OnCreate(PoolSystem.PooledAsset input)
        {
            m_PooledAsset = input;

            CacheChildTransform();

            if (this.cacheRendererInRuntime)
            {
                CacheRenderers();

            }
            else
            {
                this.rendererGroup = RendererGroup.Create();
                this.rendererGroup.SetRenderers(this.RendererArray);
            }

            SaveRendererProperty();
        }



        /// <summary>
        /// Virtual: AttachmentSkinBehavior clears its bone binding before calling this.
        /// </summary>
        public virtual void OnDespawn()
        {
            ResetRelationNode();

            if (m_AttachmentBehaviorModifier != null)
            {
                for (int i = 0; i < m_AttachmentBehaviorModifier.Count; ++i)
                {
                    m_AttachmentBehaviorModifier[i].OnDespawn();
                }
            }
        }
        /// <summary>
        /// Puts back renderer i's saved materials from m_SharedMaterials[i]. When
        /// resetMaterialBlock is true, it also clears each renderer's MaterialPropertyBlock by
        /// passing null, which drops any per-renderer overrides.
        /// </summary>
        public void RestoreRenderers(bool resetMaterialBlock = true)
        {
            List<Renderer> rndArray = this.rendererGroup.renderers;
            if (rndArray == null)
            {
                return;
            }

            if (resetMaterialBlock)
            {
                for (int i = 0; i < rndArray.Count; ++i)
                {
                    var rnd = rndArray[i];
                    rnd.sharedMaterials = m_SharedMaterials[i];
                    rnd.SetPropertyBlock(null);
                }
            }
            else
            {
                for (int i = 0; i < rndArray.Count; ++i)
                {
                    var rnd = rndArray[i];
                    rnd.sharedMaterials = m_SharedMaterials[i];
                }
            }
        }

        /// <summary>
        /// A respawned attachment gets its saved materials back and has its property blocks
        /// cleared.
        /// </summary>
        public void OnRespawn()
        {
            RestoreRenderers(true);
        }

        public void SetAttachmentBehaviorModifierEnable(bool val)
        {
            if (m_AttachmentBehaviorModifier == null)
            {
                return;
            }
            for (int i = 0; i < m_AttachmentBehaviorModifier.Count; ++i)
            {
                m_AttachmentBehaviorModifier[i].SetEnable(val);
            }
        }

        /// <summary>
        /// Uses the pooled asset stored by OnCreate or SetPooledAsset.
        /// </summary>
        public void Despawn()
        {
            m_PooledAsset.Despawn();
        }

        public void SetRuntimeRendererArray(Renderer[] rndArray)
        {

        }

        public void SetPooledAsset(PoolSystem.PooledAsset input)
        {
            this.m_PooledAsset = input;
        }
        #endregion

        /// <summary>
        /// Hands the material list and the hard-point dictionary back to their pools and nulls the
        /// fields so they are not recycled twice.
        /// </summary>
        protected void OnDestroy()
        {
            if (m_SharedMaterials != null)
            {
                Pools.ListPool<Material[]>.Recycle(m_SharedMaterials);
                m_SharedMaterials = null;
            }

            if (m_HardPoints != null)
            {
                s_Pool.Recycle(m_HardPoints);
                m_HardPoints = null;
            }
        }

        #region ETCComponent
        /// <summary>
        /// Passes the changed transform on to each modifier in list order.
        /// </summary>
        public void OnTransformHierarchyChange(Transform t)
        {
            if (m_AttachmentBehaviorModifier == null)
            {
                return;
            }
            foreach (var modifier in m_AttachmentBehaviorModifier)
            {
                modifier.OnTransformHierarchyChange(t);
            }
        }
        #endregion
    }
}
