/*
 * Keeps two sets of map entities and indexes them in two quadtrees built over the same map
 * rectangle. C# entities get keys from a decreasing counter, and Lua entities use keys chosen by
 * the caller. Lua entities go into both trees while C# entities go only into the main tree, so
 * main-tree queries see everything and Lua-tree queries see only Lua entities. Visible widgets are
 * made on demand through InstantiateManager: either reused from a per-type pool of hidden
 * instances or loaded asynchronously, then handed back to the pool on removal. InitQuadTree or
 * Init must run first, since every tree operation is skipped while its tree is null.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using VELNOZO;
using Common;
using Random = UnityEngine.Random;
using ConfigData;
using AssetBundleSystem;

namespace XianJie
{
    [System.Serializable]
    public class XJEntityManager
    {

        /// <summary>
        /// C# entities by key; the keys are negative because they come from entityKey_cs.
        /// </summary>
        protected Dictionary<int, XJEntity> enitiesLookup = new Dictionary<int, XJEntity>();
        /// <summary>
        /// Lua entities by the key Lua passed in; RemoveEntity looks here before enitiesLookup.
        /// </summary>
        protected Dictionary<int, XJEntity> enitiesLookup_lua = new Dictionary<int, XJEntity>();
        /// <summary>
        /// Per entity type, the IDs of hidden widget instances parked under poolRoot for reuse;
        /// RemoveEntityWidget caps the list length at the type's poolNum.
        /// </summary>
        protected Dictionary<int, List<int>> entitiesPool = new Dictionary<int, List<int>>();
        public Transform objectRoot;
        public Transform poolRoot;
        /// <summary>
        /// Maps a widget ID to an active flag: true while attached to an entity, false once
        /// returned. It is static, so every manager instance shares it; here it is read only to log
        /// double activation or double pooling.
        /// </summary>
        public static Dictionary<int, bool> WidgetLookup = new Dictionary<int, bool>();
        private int m_entiyKey_cs = 0;
        /// <summary>
        /// Each read consumes a key: the counter is pre-decremented, so successive reads give -1,
        /// -2, -3 and so on.
        /// </summary>
        protected int entityKey_cs
        {
            get
            {
                return --m_entiyKey_cs;
            }
        }

        private RawDataIntDictionary<xianjieentityconfig> m_entityConfig;
        /// <summary>
        /// The entity type config table, built on first access and then cached.
        /// </summary>
        protected RawDataIntDictionary<xianjieentityconfig> entityConfig
        {
            get
            {
                if(this.m_entityConfig == null)
                {
                    this.m_entityConfig = xianjieentityconfig.CreateRawDataIntDictionary(null);
                }
                return this.m_entityConfig;
            }
        }

        protected Common.QuadTree m_QuadTree;
        protected Common.QuadTree m_QuadTree_lua;

        /// <summary>
        /// Builds both trees over the XZ footprint of the map: mapPos.x and mapPos.z become the
        /// rect's minimum corner and mapSize its extent, with the same maximum depth for both.
        /// Calling it again replaces both trees and drops whatever leaves they held.
        /// </summary>
        public void InitQuadTree(XJSetting setting)
        {
            var minPos = new Vector2(setting.mapPos.x, setting.mapPos.z);
            var size = setting.mapSize;
            Rect rect = new Rect(minPos, size);
            int MaxDepth = setting.mapQuadTreeMaxDepth;
            m_QuadTree = new Common.QuadTree(rect, MaxDepth);
            m_QuadTree_lua = new Common.QuadTree(rect, MaxDepth);
        }

        public void InsertQuadTree(QuadTreeLeaf leaf)
        {
            if(this.m_QuadTree != null)
            {
                m_QuadTree.InsertLeaf(leaf);
            }
        }

        /// <summary>
        /// Inserts into the Lua tree and then into the main tree, so a Lua entity must leave
        /// through RemoveQuadTree_lua to be taken out of both.
        /// </summary>
        public void InsertQuadTree_lua(QuadTreeLeaf leaf)
        {
            if(this.m_QuadTree_lua != null)
            {
                m_QuadTree_lua.InsertLeaf(leaf);
            }

            InsertQuadTree(leaf);
        }

        public void RemoveQuadTree(QuadTreeLeaf leaf)
        {
            if(this.m_QuadTree != null)
            {
                m_QuadTree.RemoveLeaf(leaf);
            }
        }

        public void RemoveQuadTree_lua(QuadTreeLeaf leaf)
        {
            if(this.m_QuadTree_lua != null)
            {
                m_QuadTree_lua.RemoveLeaf(leaf);
            }

            RemoveQuadTree(leaf);
        }

        /// <summary>
        /// The manager does not clear the caller's dictionary before querying.
        /// </summary>
        public void QueryRangeQuadTree(Rect rect, ref Dictionary<int, QuadTreeLeaf> result)
        {
            if(this.m_QuadTree != null)
            {
                m_QuadTree.QueryRange(rect, ref result);
            }
        }

        public void QueryRangeQuadTree_lua(Rect rect, ref Dictionary<int, QuadTreeLeaf> result)
        {
            if(this.m_QuadTree_lua != null)
            {
                m_QuadTree_lua.QueryRange(rect, ref result);
            }
        }

        public void QueryRangeQuadTreeEx(Rect rect, ref Dictionary<int, QuadTreeLeaf> result)
        {
            if(this.m_QuadTree != null)
            {
                m_QuadTree.QueryRangeEx(rect, ref result);
            }
        }

        public void QueryRangeQuadTreeEx_lua(Rect rect, ref Dictionary<int, QuadTreeLeaf> result)
        {
            if(this.m_QuadTree_lua != null)
            {
                m_QuadTree_lua.QueryRangeEx(rect, ref result);
            }
        }

        /// <summary>
        /// With the tree dropped, later insert, remove and query calls are no-ops until
        /// InitQuadTree runs again.
        /// </summary>
        public void ClearQuadTree()
        {
            m_QuadTree = null;
        }

        public void ClearQuadTree_lua()
        {
            m_QuadTree_lua = null;
        }

        /// <summary>
        /// Only rebuilds the trees; ischange is not used.
        /// </summary>
        public void Init(XJSetting setting, bool ischange)
        {
            InitQuadTree(setting);
        }

        #region cs实体
        //创建实体
        public bool CreateZSEntity(XJIslandConfig cfgid, Vector3 pos, Vector3 scale, Vector2 size, int lodLevel = -1, bool needRefreshAOI = false, bool logicShow = true)
        {
            // Creation is refused while XianJieSystem reports not initialized; the call then
            // returns false without consuming a key.
            if (SharedSingletonBehaviour<XianJieSystem>.Instance.IsInit)
            {
                // Read once, because each read of entityKey_cs yields a new key.
                int key = entityKey_cs;

                if (!enitiesLookup.ContainsKey(key))
                {
                    //实体类型--装饰物
                    var type = 1;
                    var entity = new XJEntityZS(key, pos, scale, size, cfgid, logicShow);
                    // The default -1 is applied; only values below -1 leave the entity's own
                    // LodLevel untouched.
                    if(lodLevel >= -1)
                    {
                        entity.LodLevel = lodLevel;
                    }
                    entity.EntityType = type;
                    enitiesLookup.Add(key, entity);
                    // C# entities go into the main tree only.
                    InsertQuadTree(entity);

                    if (needRefreshAOI)
                    {
                        entity.RefreshAOI();
                    }

                    return true;
                }
            }
            return false;
        }
        #endregion
        #region lua实体
        //创建实体
        public bool CreateLuaEntity(int key, int entityType, Vector3 pos, Vector2 size, int[] lodLevelRange, int lodLevel = -1, bool needRefreshAOI = false, bool logicShow = true)
        {
            // A key already in the Lua dictionary is rejected with false, and the existing entity
            // stays untouched.
            if (SharedSingletonBehaviour<XianJieSystem>.Instance.IsInit && !enitiesLookup_lua.ContainsKey(key))
            {
                var entity = new XJEntityLua(key, pos, size, logicShow);
                entity.lodLevelRange = lodLevelRange;
                entity.LodLevel = lodLevel;
                entity.EntityType = entityType;
                enitiesLookup_lua.Add(key, entity);
                // Goes into the Lua tree plus the main tree, so both kinds of range query find it.
                InsertQuadTree_lua(entity);

                if (needRefreshAOI)
                {
                    entity.RefreshAOI();
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Works like CreateLuaEntity but builds a team entity from a position list instead of a
        /// size.
        /// </summary>
        public bool CreateTeamEntity(int key, int entityType, Vector3 pos, Vector3[] posList, int[] lodLevelRange, int lodLevel = -1, bool needRefreshAOI = false, bool logicShow = true)
        {
            if (SharedSingletonBehaviour<XianJieSystem>.Instance.IsInit && !enitiesLookup_lua.ContainsKey(key))
            {
                var entity = new XJEntityTeam(key, pos, posList, logicShow);
                entity.lodLevelRange = lodLevelRange;
                entity.LodLevel = lodLevel;
                entity.EntityType = entityType;
                enitiesLookup_lua.Add(key, entity);
                InsertQuadTree_lua(entity);

                if (needRefreshAOI)
                {
                    entity.RefreshAOI();
                }

                return true;
            }
            return false;
        }

        //移除实体
        public bool RemoveEntity(int key)
        {
            // Lua keys are checked first, so if the same key exists in both dictionaries, the Lua
            // entity is the one removed.
            XJEntity entity = null;
            if(enitiesLookup_lua.TryGetValue(key, out entity))
            {
                RemoveEntityEx_lua(entity);
                return true;
            }else if (enitiesLookup.TryGetValue(key, out entity))
            {
                RemoveEntityEx(entity);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The leaf leaves the tree and its widget returns to the pool before OnDelete runs; the
        /// dictionary entry goes last.
        /// </summary>
        protected void RemoveEntityEx(XJEntity entity)
        {
            RemoveQuadTree(entity);
            //移除display，回池
            RemoveEntityWidget(entity);
            entity.OnDelete();
            enitiesLookup.Remove(entity.Key);
        }

        protected void RemoveEntityEx_lua(XJEntity entity)
        {
            RemoveQuadTree_lua(entity);
            //移除display，回池
            RemoveEntityWidget(entity);
            entity.OnDelete();
            enitiesLookup_lua.Remove(entity.Key);
        }


        //清空实体
        public void Clear()
        {
            //队列清理
            foreach (var entity in enitiesLookup.Values)
            {
                RemoveEntityWidget(entity);
                entity.OnDelete();
            }

            foreach (var entity in enitiesLookup_lua.Values)
            {
                RemoveEntityWidget(entity);
                entity.OnDelete();
            }

            // Both trees are dropped rather than emptied. InitQuadTree or Init must run before new
            // entities can be indexed, and inserts made before that are silently skipped.
            ClearQuadTree();
            ClearQuadTree_lua();

            enitiesLookup.Clear();
            enitiesLookup_lua.Clear();
        }

        //清空lua实体
        public void ClearEntity_lua()
        {
            // Lua entities sit in both trees. They are taken out of the main tree one by one,
            // while the Lua tree is simply dropped below. Until InitQuadTree runs again, new Lua
            // entities reach only the main tree.
            foreach (var entity in enitiesLookup_lua.Values)
            {
                RemoveQuadTree(entity);
                RemoveEntityWidget(entity);
                entity.OnDelete();
            }

            ClearQuadTree_lua();
            enitiesLookup_lua.Clear();
        }
        #endregion
        #region 创建/移除实体widget
        //创建实体widget
        public void CreateEntityWidget(XJEntity entity)
        {
            // Key and type are copied out so the asynchronous callback below can look the entity
            // up again.
            var key = entity.Key;
            var type = entity.EntityType;

            // Pools are created lazily, one per entity type.
            if (entitiesPool.TryGetValue(type, out var pool) == false)
            {
                pool = new List<int>();
                entitiesPool.Add(type, pool);
            }

            //创建entity
            int widgetID = -1;

            if (pool.Count > 0)
            {
                // Reuse path: a pooled ID is taken. A true flag in WidgetLookup means it is still
                // marked active, which is only logged.
                int wid = pool.Pop();
                WidgetLookup.TryGetValue(wid, out var flag);
                if (flag)
                {
                    Debug.LogErrorFormat("{0}已激活，不能再次激活", wid);
                }
                //CSGUI异步动态实例相关
                var tran = InstantiateManager.GetInstance(wid);
                // If the pooled instance no longer exists, widgetID stays -1 and the load path
                // below runs instead.
                if (tran != null)
                {
                    tran.SetParent(objectRoot);
                    tran.gameObject.SetActive(true);
                    var widget = tran.GetComponent<VELNOZO.VELNOZOWidgetBase>();
                    widgetID = wid;
                    entity.WidgetID = widgetID;
                    AddWidget(widgetID, true);
                    entity.OnCreateWidget(widget);
                }
            }

            // Load path: the type's config row gives the instantiateID. AddInstance returns the
            // new widget ID at once and calls back when the instance exists.
            if (widgetID < 0)
            {
                //entity仅是纯逻辑的数据，创建entity需要同时创建它对应的界面。
                var config = entityConfig.Get(type);
                // In the callback, the instance is kept only if the Lua dictionary still holds an
                // entity under this key whose WidgetID equals id. If that entity was removed, or
                // its WidgetID was reset or changed before loading finished, the instance is
                // destroyed and its flag dropped.
                widgetID = InstantiateManager.AddInstance(config.instantiateID, objectRoot, (id) =>
                {
                    //将控件保存在entity中，方便使用lua来操作控件对象
                    //push数据
                    if (enitiesLookup_lua.TryGetValue(key, out var newEntity) && newEntity.Key == key && newEntity.WidgetID == id)
                    {
                        var widget = InstantiateManager.GetInstance(id).GetComponent<VELNOZO.VELNOZOWidgetBase>();
                        entity.OnCreateWidget(widget);
                        AddWidget(widgetID, true);
                    }
                    else
                    {
                        InstantiateManager.RemoveInstance(id);
                        entity.WidgetID = -1;
                        WidgetLookup.Remove(id);
                    }

                });

                // The callback compares against this value, which is how a widget still loading is
                // matched to its entity.
                entity.WidgetID = widgetID;
            }

        }
        //移除实体widget
        public void RemoveEntityWidget(XJEntity entity)
        {
            int id = entity.WidgetID;
            // IDs of 0 or below count as no widget, and nothing is done before XianJieSystem is
            // initialized.
            if (id > 0 && SharedSingletonBehaviour<XianJieSystem>.Instance.IsInit)
            {
                var tr = InstantiateManager.GetInstance(id);
                if (tr)
                {
                    var widget = tr.GetComponent<VELNOZO.VELNOZOWidgetBase>();

                    //加入到对象池
                    var type = entity.EntityType;
                    if (entitiesPool.TryGetValue(type, out var pool) == false)
                    {
                        pool = new List<int>();
                        entitiesPool.Add(type, pool);
                    }

                    // The pool is capped by poolNum. With poolNum 3 and 3 IDs already pooled, the
                    // instance is destroyed; with 2 pooled, it is hidden and parked, bringing the
                    // count to 3.
                    var config = entityConfig.Get(type);
                    var num = config.poolNum;
                    if (pool.Count >= num)
                    {
                        entity.OnRemoveWidget(id, null);
                        InstantiateManager.RemoveInstance(id);
                    }
                    else
                    {
                        // A false flag means the ID was already returned; this is only logged and
                        // the ID is pooled again.
                        if (WidgetLookup.TryGetValue(id, out var flag) && !flag)
                        {
                            Debug.LogErrorFormat("{0}已进池，不能重复进池", id);
                        }
                        entity.OnRemoveWidget(id, widget);
                        tr.SetParent(poolRoot);
                        tr.gameObject.SetActive(false);
                        pool.Add(id);
                    }
                }
                else
                {
                    // With no live instance, the entity is told with a null widget. Because
                    // WidgetID is reset below, a load callback still pending for this ID will not
                    // match and will destroy what it loaded.
                    entity.OnRemoveWidget(id, null);
                }
               
                // Runs on every path through the outer branch, so the entity keeps no stale ID and
                // the flag ends inactive.
                entity.WidgetID = -1;
                AddWidget(id,false);
            }
        }

        public VELNOZOWidgetBase GetEntityWidget(int widgetID)
        {
            var tran = InstantiateManager.GetInstance(widgetID);
            if (tran)
            {
                return tran.GetComponent<VELNOZO.VELNOZOWidgetBase>();
            }
            return null;
        }

        #endregion
        /// <summary>
        /// Queries the main tree, which holds both C# and Lua entities; every leaf found is treated
        /// as an XJEntity.
        /// </summary>
        public void RefreshAOIEntity(Rect rect1, bool isChangeLOD = false)
        {
            //根据范围刷新实体
            Dictionary<int, QuadTreeLeaf> dic = new Dictionary<int, QuadTreeLeaf>();
            QueryRangeQuadTree(rect1, ref dic);
            foreach (var leaf in dic.Values)
            {
                var entity = leaf as XJEntity;
                entity.RefreshAOI(isChangeLOD);
            }
        }

        /// <summary>
        /// Covers Lua entities only.
        /// </summary>
        public void RefreshAOIEntity_lua(Rect rect1, bool isChangeLOD = false)
        {
            //根据范围刷新实体
            Dictionary<int, QuadTreeLeaf> dic = new Dictionary<int, QuadTreeLeaf>();
            QueryRangeQuadTree_lua(rect1, ref dic);
            foreach (var leaf in dic.Values)
            {
                var entity = leaf as XJEntity;
                entity.RefreshAOI(isChangeLOD);
            }
        }

        /// <summary>
        /// Both rects are queried into one dictionary, and the loop runs once per entry in it.
        /// </summary>
        public void RefreshAOIEntity(Rect rect1, Rect rect2, bool isChangeLOD = false)
        {
            //根据范围刷新实体
            Dictionary<int, QuadTreeLeaf> dic = new Dictionary<int, QuadTreeLeaf>();
            QueryRangeQuadTree(rect1, ref dic);
            QueryRangeQuadTree(rect2, ref dic);
            foreach (var leaf in dic.Values)
            {
                var entity = leaf as XJEntity;
                entity.RefreshAOI(isChangeLOD);
            }
        }

        /// <summary>
        /// Looks only among Lua entities.
        /// </summary>
        public void RefreshEnityAOI(int key, bool isChangeLOD = false)
        {
            if (enitiesLookup_lua.TryGetValue(key, out var entity))
            {
                entity.RefreshAOI(isChangeLOD);
            }
        }

        /// <summary>
        /// Returns the keys of Lua entities found by QueryRange over rect, or an empty list while
        /// the Lua tree is null.
        /// </summary>
        public List<int> FindEntity_lua(Rect rect)
        {
            List<int> result = new List<int>();
            Dictionary<int, QuadTreeLeaf> dic = new Dictionary<int, QuadTreeLeaf>();
            QueryRangeQuadTree_lua(rect, ref dic);
            foreach (var key in dic.Keys)
            {
                result.Add(key);
            }
            return result;
        }

        /// <summary>
        /// Same as FindEntity_lua but goes through QueryRangeEx.
        /// </summary>
        public List<int> FindEntityEx_lua(Rect rect)
        {
            List<int> result = new List<int>();
            Dictionary<int, QuadTreeLeaf> dic = new Dictionary<int, QuadTreeLeaf>();
            QueryRangeQuadTreeEx_lua(rect, ref dic);
            foreach (var key in dic.Keys)
            {
                result.Add(key);
            }
            return result;
        }


        #region lua接口--简易方式操作
        public bool CheckEntity(int key)
        {
            return enitiesLookup.ContainsKey(key);
        }

        public bool CheckEntity_lua(int key)
        {
            return enitiesLookup_lua.ContainsKey(key);
        }

        /// <summary>
        /// The leaf is taken out before its position changes and put back after, so the tree never
        /// holds it under bounds that no longer match.
        /// </summary>
        public void ResetEntityPos(int key, Vector3 pos)
        {
            if (enitiesLookup.TryGetValue(key, out var entity))
            {
                RemoveQuadTree(entity);
                entity.ResetPos(pos);
                InsertQuadTree(entity);
            }
            
        }

        /// <summary>
        /// Uses the _lua remove and insert, which moves the entity in both trees.
        /// </summary>
        public void ResetEntityPos_lua(int key, Vector3 pos)
        {
            if (enitiesLookup_lua.TryGetValue(key, out var entity))
            {
                RemoveQuadTree_lua(entity);
                entity.ResetPos(pos);
                InsertQuadTree_lua(entity);
            }
        }

        public void ResetEntityPosList_lua(int key, Vector3[] posList)
        {
            if (enitiesLookup_lua.TryGetValue(key, out var entity))
            {
                RemoveQuadTree_lua(entity);
                entity.ResetPosList(posList);
                InsertQuadTree_lua(entity);
            }
        }

        public void ResetEntitySize(int key, Vector2 size)
        {
            if (enitiesLookup.TryGetValue(key, out var entity))
            {
                RemoveQuadTree(entity);
                entity.ResetSize(size);
                InsertQuadTree(entity);
            }
        }

        public void ResetEntitySize_lua(int key, Vector2 size)
        {
            if (enitiesLookup_lua.TryGetValue(key, out var entity))
            {
                RemoveQuadTree_lua(entity);
                entity.ResetSize(size);
                InsertQuadTree_lua(entity);
            }
        }

        public void SetEntityLogicShow(int key, bool logicShow)
        {
            if (enitiesLookup.TryGetValue(key, out var entity))
            {
                entity.LogicShow = logicShow;
            }
        }


        public void SetEntityLogicShow_lua(int key, bool logicShow)
        {
            if (enitiesLookup_lua.TryGetValue(key, out var entity))
            {
                entity.LogicShow = logicShow;
            }
        }

        /// <summary>
        /// logicShow is read at the same index as keys and must be at least as long; keys not found
        /// are skipped.
        /// </summary>
        public void SetEntitysLogicShow(int[] keys, bool[] logicShow)
        {
            if (keys == null || keys.Length == 0)
            {
                return;
            }
            for (int i = 0; i < keys.Length; i++)
            {
                if (enitiesLookup.TryGetValue(keys[i], out var entity))
                {
                    entity.LogicShow = logicShow[i];
                }
            }
        }

        public void SetEntitysLogicShow_lua(int[] keys, bool[] logicShow)
        {
            if (keys == null || keys.Length == 0)
            {
                return;
            }
            for (int i = 0; i < keys.Length; i++)
            {
                if (enitiesLookup_lua.TryGetValue(keys[i], out var entity))
                {
                    entity.LogicShow = logicShow[i];
                }
            }
        }


        public void SetEntityTypeLogicShow_lua(int entityType, bool logicShow)
        {
        }

        public void SetEntityTypesLogicShow_lua(int[] entityTypes, bool logicShow)
        {
        }
        #endregion


        #region debug
        /// <summary>
        /// Draws Lua entities first, then C# ones.
        /// </summary>
        public void OnDrawGizmos()
        {
            foreach (XJEntity entity in enitiesLookup_lua.Values)
            {
                entity.OnDrawGizmos();
            }

            foreach (XJEntity entity in enitiesLookup.Values)
            {
                entity.OnDrawGizmos();
            }
        }
        #endregion

        /// <summary>
        /// Inserts or overwrites the active flag for widgetID.
        /// </summary>
        public void AddWidget(int widgetID, bool flag)
        {
            if(!WidgetLookup.TryGetValue(widgetID, out var f))
            {
                WidgetLookup.Add(widgetID, flag);
                return;
            }
            
            WidgetLookup[widgetID] = flag;
        }
    }
}
