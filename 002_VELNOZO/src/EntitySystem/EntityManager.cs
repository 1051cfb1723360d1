/*
 * Creates, pools and removes Entity objects, and cleans up when the game state is left. The Add
 * methods first take an entity from the pool for its kind (plain, Spine or 3D), re-parent it and
 * re-initialise it, and build a new GameObject only when that pool is empty. RemoveEntity, either
 * at once or after a delay, returns entities to their pool or deletes them once the pools are
 * full. Awake must run before any Add call, because choosing a pool reads the body tables. A
 * camera that draws nothing by itself is built lazily on first request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Common;
using DragonBones;
using SpineSurport;
using UIModelCache;
using UnityEngine;

namespace EntitySystem
{
    public class EntityManager : SharedSingletonBehaviour<EntityManager>, IGameStateListener
    {
        protected Transform ThisTransform;
        protected Action<int> m_OnHitEntity = null;

        /// <summary>
        /// Parent for despawned entities while they wait in a pool.
        /// </summary>
        public Transform cacheRoot;
        protected Camera m_CustomRenderCamera;
        protected Transform m_RenderRoot;
        protected bool m_InitRender = false;

        /// <summary>
        /// Pools for plain, Spine and 3D entities; EnterPool decides which one an entity joins.
        /// </summary>
        List<Entity> m_RecyclEntities = new List<Entity>();
        List<Entity> m_RecyclSpineEntities = new List<Entity>();
        /// <summary>
        /// Limit that DoRemoveEntity checks against the plain and Spine pools.
        /// </summary>
        public int MaxCache = 45;
        List<Entity> m_Recycl3DEntities = new List<Entity>();

        protected override void Awake()
        {
            base.Awake();
            ThisTransform = transform;
            // Loads the body tables before any Add call asks IsSpineBody.
            DragonBonesConfig.Instance().Init();
        }

        /// <summary>
        /// 创建Entity
        /// </summary>
        /// <param name="bodyID">id</param>
        /// <param name="slots">替换贴图</param>
        /// <param name="sortingLayer">排序层</param>
        /// <param name="scale">缩放</param>
        /// <param name="isGUI">GUI显示</param>
        /// <param name="onLoadFinish">加载完成回调</param>
        /// <param name="small">缩小模式</param>
        /// <returns>实体</returns>
        public Entity CreateEntity(int bodyID, int[] slots, string sortingLayer, float scale = 0.4f, bool isGUI = false,
            Action onLoadFinish = null, bool small = false)
        {
            // The GameObject is named after the body id and is not parented here; callers do that.
            var ent = new GameObject(bodyID.ToString()).AddComponent<Entity>();
            ent.OnSpwan();
            ent.InitDragon(bodyID, slots, sortingLayer, scale, isGUI, onLoadFinish, small);
            return ent;
        }

        public Entity AddEntity(int bodyID, int[] slots, string sortingLayer, float scale = 0.4f, bool isGUI = false,
            Action onLoadFinish = null, bool small = false)
        {
            // Only Spine versus non-Spine picks the pool, so a reused entity may have held another
            // body id before InitDragon reloads it.
            if (DragonBonesConfig.Instance().IsSpineBody(bodyID))
            {
                if (m_RecyclSpineEntities.Count > 0)
                {
                    var spine = m_RecyclSpineEntities.Pop();
                    spine.ThisTransform.SetParent(ThisTransform);
                    spine.OnRespawn();
                    spine.InitDragon(bodyID, slots, sortingLayer, scale, isGUI, onLoadFinish, small);
                    return spine;
                }
            }
            else
            {
                if (m_RecyclEntities.Count > 0)
                {
                    var ent = m_RecyclEntities.Pop();
                    ent.ThisTransform.SetParent(ThisTransform);
                    ent.OnRespawn();
                    ent.InitDragon(bodyID, slots, sortingLayer, scale, isGUI, onLoadFinish, small);
                    return ent;
                }
            }

            // Reached when the matching pool is empty.
            var newEnt = CreateEntity(bodyID, slots, sortingLayer, scale, isGUI, onLoadFinish, small);
            newEnt.SetParent(ThisTransform, true);
            return newEnt;
        }

        public Entity CreateEntity(int bodyID, int[] slots, string sortingLayer, int sortOrder, float scale = 0.4f,
            bool isGUI = false, Action onLoadFinish = null, bool small = false)
        {
            Entity ent = new GameObject(bodyID.ToString()).AddComponent<Entity>();
            ent.OnSpwan();
            // Same as the first overload, except that an explicit sort order is passed to
            // InitDragon.
            ent.InitDragon(bodyID, slots, sortingLayer, sortOrder, scale, isGUI, onLoadFinish, small);
            return ent;
        }

        /// <summary>
        /// Works like AddEntity, but parents the entity under the given transform and passes a sort
        /// order.
        /// </summary>
        public Entity AddUIEntity(Transform parent, int bodyID, int[] slots, string sortingLayer, int sortOrder,
            float scale = 0.4f, bool isGUI = false, Action onLoadFinish = null, bool small = false)
        {
            if (DragonBonesConfig.Instance().IsSpineBody(bodyID))
            {
                if (m_RecyclSpineEntities.Count > 0)
                {
                    var spine = m_RecyclSpineEntities.Pop();
                    spine.ThisTransform.SetParent(parent);
                    spine.OnRespawn();
                    spine.InitDragon(bodyID, slots, sortingLayer, sortOrder, scale, isGUI, onLoadFinish, small);
                    return spine;
                }
            }
            else if (m_RecyclEntities.Count > 0)
            {
                var ent = m_RecyclEntities.Pop();
                ent.ThisTransform.SetParent(parent);
                ent.OnRespawn();
                ent.InitDragon(bodyID, slots, sortingLayer, sortOrder, scale, isGUI, onLoadFinish, small);
                return ent;
            }

            var newEnt = CreateEntity(bodyID, slots, sortingLayer, sortOrder, scale, isGUI, onLoadFinish, small);
            newEnt.SetParent(parent, true);
            return newEnt;
        }

        public Entity Create3DEntity(int bodyID, Action<int> onLoadFinish = null)
        {
            var ent = new GameObject(bodyID.ToString()).AddComponent<Entity>();
            ent.OnSpwan();
            // 3D entities go through Init with a fixed 0 as the second argument, not through
            // InitDragon.
            ent.Init(bodyID, 0, onLoadFinish);
            return ent;
        }

        public Entity Add3DEntity(int bodyID, Action<int> onLoadFinish = null)
        {
            // 3D entities are taken from their own pool, with no Spine check.
            if (m_Recycl3DEntities.Count > 0)
            {
                var ent = m_Recycl3DEntities.Pop();
                ent.ThisTransform.SetParent(ThisTransform);
                ent.OnRespawn();
                ent.Init(bodyID, 0, onLoadFinish);
                return ent;
            }

            var newEnt = Create3DEntity(bodyID, onLoadFinish);
            newEnt.SetParent(ThisTransform, true);
            return newEnt;
        }

        /// <summary>
        /// An unknown guid is ignored. Once either the plain or the Spine pool holds MaxCache
        /// entries (45 by default), a removed entity of any kind is deleted instead of pooled.
        /// </summary>
        private void DoRemoveEntity(int guid)
        {
            Entity ent;
            if (Entity.GetObject(guid, out ent))
            {
                if (m_RecyclEntities.Count >= MaxCache || m_RecyclSpineEntities.Count >= MaxCache)
                {
                    ent.Delete();
                    return;
                }

                // The entity moves under cacheRoot before OnDespawn and is then filed by kind.
                ent.SetParent(cacheRoot, false);
                ent.OnDespawn();
                EnterPool(ent);
            }
        }

        internal void EnterPool(Entity ent)
        {
            // Is3DActor is checked first, so a 3D entity goes to the 3D pool even if IsSpine is
            // also set.
            if (ent.Is3DActor)
                m_Recycl3DEntities.Add(ent);
            else if (ent.IsSpine)
                m_RecyclSpineEntities.Add(ent);
            else
                m_RecyclEntities.Add(ent);
        }

        IEnumerator Remove(int guid, float delay)
        {
            // The entity is looked up by guid only after the wait ends.
            yield return Yielders.GetWaitForSeconds(delay);
            DoRemoveEntity(guid);
        }

        public void RemoveEntity(int guid, float delay = 0.0f)
        {
            // A delay of zero or less removes the entity at once, within this call.
            if (delay <= 0.0f)
            {
                DoRemoveEntity(guid);
                return;
            }

            StartCoroutine(Remove(guid, delay));
        }

        /// <summary>
        /// Returns whatever Entity.GetObject writes to its out argument, without checking the
        /// call's result.
        /// </summary>
        public Entity GetEntity(int guid)
        {
            Entity ent;
            Entity.GetObject(guid, out ent);
            return ent;
        }


        /// <summary>
        /// Only one listener is kept; each call replaces the previous one.
        /// </summary>
        public void SetEntityRayHitAction(Action<int> onHitEntity)
        {
            m_OnHitEntity = onHitEntity;
        }

        public void OnRayHitEntity(int guid)
        {
            m_OnHitEntity?.Invoke(guid);
        }

        public void StartupApplication()
        {
        }

        public void EnterGameState()
        {
        }

        public void LeaveGameState()
        {
            // Stopping coroutines first drops any delayed removals still waiting, so none of them
            // runs after the pools are emptied.
            StopAllCoroutines();
            // Clears the live entity registry, then deletes every pooled entity of each kind.
            Entity.ClearEntity();
            foreach (var ent in m_RecyclEntities)
                ent.Delete();
            m_RecyclEntities.Clear();

            foreach (var ent in m_RecyclSpineEntities)
                ent.Delete();

            m_RecyclSpineEntities.Clear();

            foreach (var ent in m_Recycl3DEntities)
            {
                ent.Delete();
            }

            m_Recycl3DEntities.Clear();

            // Also clears the DragonBones loader, the Spine skeleton data and the cached UI model
            // images.
            UnityFactory.factory.ClearLoader();
            SharedSingletonBehaviour<SkeletonDataAssetManager>.Instance.CleanAll();
            SharedSingletonBehaviour<UIModelCacheManager>.Instance.ClearAllImage();
        }

        public void QuitApplication()
        {
        }

        protected void InitRender()
        {
            // Runs once; later calls return early.
            if (!m_InitRender)
            {
                m_InitRender = true;
                const string cameraName = "DragonBoneRenderCamerma";
                var go = new GameObject(cameraName);
                m_RenderRoot = go.transform;
                m_RenderRoot.SetParent(this.transform, false);
                m_CustomRenderCamera = go.AddComponent<Camera>();
                // Disabled and with an empty culling mask, the camera draws nothing until a caller
                // sets its layers and renders it.
                m_CustomRenderCamera.enabled = false;
                m_CustomRenderCamera.cullingMask = 0;
                m_CustomRenderCamera.farClipPlane = 50;
                m_CustomRenderCamera.orthographic = true;
            }
        }

        public Camera GetRenderCamera()
        {
            // Builds the camera on first use.
            InitRender();
            return m_CustomRenderCamera;
        }
    }
}
