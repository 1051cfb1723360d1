/*
 * Manages HUD elements that follow either a tilemap object or a fixed map cell, placing each one
 * in screen space inside a UI container or directly at a world position. AddHUD or
 * AddHUDWithPosition creates or reuses a HUDData record, registers it by guid and starts a
 * coroutine that loads or reactivates its UI object. Update then repositions every HUD flagged for
 * refresh and rescales scalable types when the main camera's orthographic size changes. Removed
 * HUDs of pooled types keep their UI object hidden in a per-type pool, while others release it
 * through InstantiateManager. Awake sets the single static Instance and OnDestroy clears it.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Common;
using VELNOZO;
using IsoTilemapGame;

namespace Lua
{
    public class VELNOZOWindowWithHUD : VELNOZOWindowLua
    {
        public Transform[] hudContainerArray;

        /// <summary>
        /// Assigned in Awake; a second window logs an error but still replaces the reference.
        /// </summary>
        public static VELNOZOWindowWithHUD Instance { get; private set; }

        /// <summary>
        /// Per-HUD record holding the target (tile object or map cell), the UI instance id and
        /// transform, placement options, and load and active state.
        /// </summary>
        public class HUDData
        {
            public TilemapObject targetObject;
            public Vector3Int targetPos;
            /// <summary>
            /// For tile-targeted HUDs the map id is read from the target object, so the stored
            /// value matters only when useTargetPos is true; the setter always writes the stored
            /// field.
            /// </summary>
            public int mapId
            {
                get
                {
                    if (!useTargetPos) return targetObject.mapId;
                    return m_MapId;
                }
                set
                {
                    m_MapId = value;
                }
            }

            public int guid { get; }

            /// <summary>
            /// -1 means no UI instance has been requested yet, or it was released by RemoveHUD.
            /// </summary>
            public int uiId = -1;
            public Transform uiTransform;
            public Vector3 offset;
            public bool refreshPos;
            public bool worldSpace;
            public bool useTargetPos;
            public int type;
            /// <summary>
            /// Stays true until the InstantiateManager callback runs; until then uiTransform is
            /// null, and most methods check this flag before touching it.
            /// </summary>
            public bool needLoad;
            public bool isActive;

            /// <summary>
            /// Index into hudContainerArray that the UI object is parented under.
            /// </summary>
            public int container;
            /// <summary>
            /// Set to the target tile's GUID and reset to -1 on removal; ClearHUDByEntityID matches
            /// HUDs on it.
            /// </summary>
            public int entityId = -1;

            private int m_MapId;
            public HUDData(int id) 
            {
                guid = id;
            }

            /// <summary>
            /// The previous tile is told to drop this guid before the new tile receives the record
            /// through AddHud.
            /// </summary>
            public void SetTargetTile(TilemapObject tile)
            {
                RemoveTargetTile();
                targetObject = tile;
                tile.AddHud(this);
            }

            public void RemoveTargetTile()
            {
                if (targetObject != null)
                {
                    targetObject.RemoveHud(guid);
                }
                targetObject = null;
            }
        }

        /// <summary>
        /// Counter for HUDData guids; pooled records keep their original guid when reused, so new
        /// guids are drawn only for fresh records.
        /// </summary>
        private int m_HUDID;
        private readonly Dictionary<int, HUDData> m_HUDDictionary = new Dictionary<int, HUDData>();
        /// <summary>
        /// Hidden, already-loaded HUD records keyed by HUD type; RemoveHUD fills it, and CreateData
        /// or SetUsePoolType(type, false) empties it.
        /// </summary>
        private readonly Dictionary<int, List<HUDData>> m_PoolDictionary = new Dictionary<int, List<HUDData>>(); //对象池对应的type使用usePool来判断是否回收该类型，而不是池子中是否有对象池
        private readonly Dictionary<int, bool> m_PoolSetting = new Dictionary<int, bool>();
        /// <summary>
        /// Only types present here are ever rescaled, because both scaling paths check this map
        /// before calling SetHUDScaleByData.
        /// </summary>
        private readonly Dictionary<int, int> m_ScaleTypes = new Dictionary<int, int>(); //可设置自动缩放的HUD类型 0全缩放 1拉近放大 2拉远缩小

        /// <summary>
        /// Per-map scaling parameters keyed by mapId, combined as scale = baseScale +
        /// (orthographicSize - defaultOS) * scaleRate.
        /// </summary>
        private class HUDScaleData
        {
            public float baseScale;
            public float scaleRate;
            public float defaultOS;
        }
        private readonly Dictionary<int, HUDScaleData> m_ScaleDatas = new Dictionary<int, HUDScaleData>();
        /// <summary>
        /// Holds HUDs whose refresh threw during Update; they are removed after the loop, because
        /// RemoveHUD changes m_HUDDictionary while the lazy Where query is still enumerating it.
        /// </summary>
        private readonly List<HUDData> m_RemoveList = new List<HUDData>();
        /// <summary>
        /// Smallest change in orthographic size that triggers rescaling of all scalable HUDs.
        /// </summary>
        public float updateOSValue = 0.001f;
        /// <summary>
        /// Last orthographic size used for rescaling; it starts at 0, so the first Update with any
        /// camera size above updateOSValue rescales.
        /// </summary>
        float m_rcOSValue;

        protected override void Awake()
        {
            base.Awake();
            if (Instance)
            {
                Debug.LogErrorFormat("不能重复创建HUD唯一实例");
            }
            Instance = this;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Instance = null;
        }

        void Update()
        {
            var hudList = m_HUDDictionary.Values.Where(hud => hud.refreshPos);
            foreach (var hud in hudList)
            {
                // A failing HUD is logged and queued for removal, so one bad entry does not stop
                // the other HUDs from updating.
                try
                {
                    RefreshPos(hud);
                } catch (Exception e)
                {
                    Debug.LogError(e);
                    m_RemoveList.Add(hud);
                }
            }

            if (m_RemoveList.Count > 0)
            {
                foreach (var hud in m_RemoveList)
                {
                    RemoveHUD(hud.guid);
                }

                m_RemoveList.Clear();
            }

            UpdateHUDScale();
        }

        public void OnClearTile()
        {

        }

        /// <summary>
        /// Walks from the UI transform up to the root, prepending each name, so the result reads
        /// root first and ends with a slash, e.g. Canvas/HUD/Icon/.
        /// </summary>
        string GetUITransformPath(HUDData hud)
        {
            string path = "";
            for (var trans = hud.uiTransform; trans != null; trans = trans.parent)
            {
                path = trans.name + "/" + path;
            }
            return path;
        }

        /// <summary>
        /// Cell targets use the map's cell center plus the offset; tile targets use the object's
        /// position, with the x offset mirrored when the object is flipped, e.g. offset (0.5, 1, 0)
        /// becomes (-0.5, 1, 0).
        /// </summary>
        Vector3 GetTargetPos(HUDData hud)
        {
            var offset = hud.offset;
            if (hud.useTargetPos)
            {
                return MapManager.GetCellCenterWorld(hud.mapId, hud.targetPos) + offset;
            }
            else
            {
                if (hud.targetObject.isFlip)
                {
                    offset.x = -hud.offset.x;
                }
                return hud.targetObject.transform.position + offset;
            }
        }

        void RefreshPos(HUDData hud)
        {
            var targetPos = GetTargetPos(hud);

            if (hud.worldSpace)
            {
                hud.uiTransform.position = targetPos;
                return;
            }

            // Screen-space HUDs turn the world point into screen coordinates, then into the local
            // space of this window's parent RectTransform through the UI camera, and use that
            // point as localPosition.
            var screenPoint = MapManagerInterface.WorldToScreenPoint(targetPos);
            RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.parent as RectTransform,
                screenPoint, VELNOZO.VELNOZOManager.Instance.UICamera, out var localPos);
            hud.uiTransform.localPosition = localPos;
        }

        public int GetID()
        {
            return ++m_HUDID;
        }

        /// <summary>
        /// Reuses a pooled record of this type when pooling is enabled and Pop yields one;
        /// otherwise it makes a new record with a new guid that still needs loading. Either way the
        /// record is marked active.
        /// </summary>
        HUDData CreateData(int index)
        {
            HUDData data = null;
            if (IsUsePool(index) &&
                m_PoolDictionary.TryGetValue(index, out var pool))
            {
                data = pool.Pop();
            }

            if (data == null)
            {
                data = new HUDData(GetID())
                {
                    needLoad = true,
                    type = index,
                };
            }

            data.isActive = true;
            return data;
        }

        /// <summary>
        /// New records request an instance from InstantiateManager and finish in its callback,
        /// while pooled records wait one frame and then reactivate, reposition and return to
        /// container 0. Both paths apply scaling and then pass the guid to the callback.
        /// </summary>
        IEnumerator LoadUIInstance(HUDData data, bool refreshPos, Action<int> callback)
        {
            if (data.needLoad)
            {
                data.uiId = InstantiateManager.AddInstance(data.type, hudContainerArray[data.container], id =>
                {
                    data.needLoad = false;
                    // The instance is discarded when the HUD was removed in the meantime
                    // (RemoveHUD resets uiId, so it no longer matches) or its tile target is gone;
                    // needLoad has already been cleared either way.
                    if (data.uiId != id || (!data.useTargetPos && data.targetObject == null))
                    {
                        InstantiateManager.RemoveInstance(id);
                        return;
                    }

                    data.uiTransform = InstantiateManager.GetComponent<Transform>(id);
                    data.refreshPos = refreshPos;
                    RefreshPos(data);
                    // Applies a SetHUDActive(false) call that arrived before loading finished.
                    if (!data.isActive)data.uiTransform.gameObject.SetActive(false);
                    SetHUDScale(data);
                    callback?.Invoke(data.guid);
                });
                yield break;
            }
            else
            {
                // The one-frame wait lets AddHUD return the guid first, and the dictionary check
                // then skips HUDs that were removed during that frame.
                yield return null;
                if (m_HUDDictionary.ContainsKey(data.guid) == false) yield break;
                data.uiTransform.gameObject.SetActive(data.isActive);
                data.refreshPos = refreshPos;
                RefreshPos(data);
                // A recycled object keeps the container its previous use set, so it is moved back
                // to container 0, which ChangeContainer reparents and rescales.
                if(data.container != 0)
                {
                    ChangeContainer(data.guid, 0);
                }
                SetHUDScale(data);
                callback?.Invoke(data.guid);
            }
        }

        bool IsUsePool(int type)
        {
            return m_PoolSetting.TryGetValue(type, out var use) && use;
        }

        /// <summary>
        /// Turning pooling off for a type destroys the loaded UI objects of its pooled records and
        /// drops the pool; turning it on affects only later removals.
        /// </summary>
        public void SetUsePoolType(int type, bool usePool)
        {
            if (m_PoolSetting.ContainsKey(type))
            {
                m_PoolSetting[type] = usePool;
            }
            else
            {
                m_PoolSetting.Add(type, usePool);
            }

            if (!usePool && m_PoolDictionary.TryGetValue(type, out var list))
            {
                foreach (var hud in list)
                {
                    if(!hud.needLoad)
                        Destroy(hud.uiTransform.gameObject);
                }

                m_PoolDictionary.Remove(type);
            }
        }

        /// <summary>
        /// Returns -1 when entityId names no tilemap object; otherwise it returns the new guid
        /// right away, before the UI has loaded, and the callback later receives the same guid.
        /// </summary>
        public int AddHUD(int index, int entityId, Vector3 offset, bool refreshPos, bool worldSpace, Action<int> callback)
        {
            if (MapManager.GetTilemapObject(entityId, out var tile))
            {
                var hud = CreateData(index);
                hud.SetTargetTile(tile);
                hud.entityId = tile.GetGUID();
                hud.offset = offset;
                hud.worldSpace = worldSpace;
                hud.useTargetPos = false;
                var id = hud.guid;
                m_HUDDictionary.Add(id, hud);

                StartCoroutine(LoadUIInstance(hud, refreshPos, callback));

                return id;
            }

            return -1;
        }

        /// <summary>
        /// No existing object is needed here; the map id is stored on the record itself, because
        /// useTargetPos makes the mapId getter read that field.
        /// </summary>
        public int AddHUDWithPosition(int index, int mapId, Vector3Int pos, Vector3 offset, bool refreshPos, bool worldSpace, Action<int> callback)
        {
            var hud = CreateData(index);
            hud.targetPos = pos;
            hud.mapId = mapId;
            hud.offset = offset;
            hud.worldSpace = worldSpace;
            hud.useTargetPos = true;
            var id = hud.guid;
            m_HUDDictionary.Add(id, hud);

            StartCoroutine(LoadUIInstance(hud, refreshPos, callback));

            return id;
        }

        /// <summary>
        /// Unregisters the HUD from its tile and stops refreshing it. A loaded HUD of a pooled type
        /// is hidden and kept with its uiTransform for reuse; any other HUD releases its instance
        /// and clears uiId and uiTransform, which also makes a pending load callback discard its
        /// result.
        /// </summary>
        public void RemoveHUD(int guid)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                hud.RemoveTargetTile();
                hud.refreshPos = false;
                hud.entityId = -1;
                if (!hud.needLoad && IsUsePool(hud.type))
                {
                    if (m_PoolDictionary.TryGetValue(hud.type, out var list))
                        list.Add(hud);
                    else
                    {
                        m_PoolDictionary.Add(hud.type, new List<HUDData> { hud });
                    }
                    hud.uiTransform.gameObject.SetActive(false);
                }
                else
                {
                    InstantiateManager.RemoveInstance(hud.uiId);
                    hud.uiId = -1;
                    hud.uiTransform = null;
                }
                m_HUDDictionary.Remove(guid);
            }
        }

        /// <summary>
        /// Before loading completes only the flag is stored, and LoadUIInstance applies it when the
        /// object arrives.
        /// </summary>
        public void SetHUDActive(int guid, bool bActive)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                if (!hud.needLoad)
                    hud.uiTransform.gameObject.SetActive(bActive);
                hud.isActive = bActive;
            }
        }

        /// <summary>
        /// Affects tile-targeted HUDs whose current tile reports the given GUID; position-targeted
        /// HUDs are skipped.
        /// </summary>
        public void SetHUDActiveByTarget(int entityId, bool bActive)
        {
            foreach (var hud in m_HUDDictionary.Values)
            {
                if (!hud.useTargetPos && hud.targetObject.GetGUID() == entityId)
                {
                    if (!hud.needLoad)
                        hud.uiTransform.gameObject.SetActive(bActive);
                    hud.isActive = bActive;
                }
            }
        }

        /// <summary>
        /// Iterates over a copy of the keys, because RemoveHUD removes entries from the dictionary
        /// during the loop.
        /// </summary>
        public void ClearHUD()
        {
            foreach (var id in m_HUDDictionary.Keys.ToList())
            {
                RemoveHUD(id);
            }
            m_HUDDictionary.Clear();
        }

        /// <summary>
        /// An unknown entityId leaves the HUD unchanged. HUDs that are not refreshed every frame
        /// are repositioned once here so they jump to the new tile.
        /// </summary>
        public void SetHUDTarget(int guid, int entityId)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                if (MapManager.GetTilemapObject(entityId, out var tile))
                {
                    hud.SetTargetTile(tile);
                    hud.entityId = tile.GetGUID();
                    if (!hud.refreshPos) RefreshPos(hud);
                }
            }
        }

        public void SetHUDTargetPosition(int guid, int mapId, Vector3Int pos)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                hud.targetPos = pos;
                hud.mapId = mapId;
                if (!hud.refreshPos) RefreshPos(hud);
            }
        }

        public Vector3Int GetHUDTargetPosition(int guid)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                return hud.targetPos;
            }
            return default;
        }

        /// <summary>
        /// Returns 1 when the guid is unknown.
        /// </summary>
        public int GetHUDTargetMap(int guid)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                return hud.mapId;
            }
            return 1;
        }

        /// <summary>
        /// Reparents to any transform and resets local position and scale; hud.container is left
        /// unchanged.
        /// </summary>
        public void SetHUDParent(int guid, Transform parent)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                if (!hud.needLoad)
                {
                    hud.uiTransform.parent = parent;
                    hud.uiTransform.localPosition = Vector3.zero;
                    hud.uiTransform.localScale = Vector3.one;
                }
                else
                {
                    Print(string.Format("[SetHUDParent] HUD未加载完成，guid：{0}", guid));
                }
            }
        }

        public void SetHUDOffset(int guid, Vector3 offset)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                hud.offset = offset;
            }
        }

        public VELNOZOWidgetBase GetHUDWidget(int guid)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                if (!hud.needLoad)
                {
                    return hud.uiTransform.GetComponent<VELNOZOWidgetBase>();
                }
                Print(string.Format("[GetHUDWidget] HUD未加载完成，guid：{0}", guid));
            }
            return null;
        }

        /// <summary>
        /// Looks up a component by its type name on the UI object; returns null while the HUD is
        /// loading or when the guid is unknown.
        /// </summary>
        public Component GetHudComponent(int guid, string name)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                if (!hud.needLoad)
                {
                    return hud.uiTransform.GetComponent(name);
                }
                Print(string.Format("[GetHudComponent] HUD未加载完成，guid：{0}", guid));
            }
            return null;
        }

        public void RefreshHUDPosition(int guid)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                RefreshPos(hud);
            }
        }

        /// <summary>
        /// Out-of-range indexes are ignored. The index is stored even before the UI object exists,
        /// but reparenting and rescaling happen only once uiTransform is set.
        /// </summary>
        public void ChangeContainer(int guid, int cId)
        {
            if (cId < 0 || cId >= hudContainerArray.Length) return;

            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                hud.container = cId;
                if (hud.uiTransform != null)
                {
                    hud.uiTransform.SetParent(hudContainerArray[cId]);
                    SetHUDScale(hud);
                }
            }
        }

        public void SetContainerActive(int cId, bool bActive)
        {
            if (cId >= 0 && cId < hudContainerArray.Length)
            {
                hudContainerArray[cId].gameObject.SetActive(bActive);
            }
        }

        public void SetContainerScale(int cId, Vector3 scale)
        {
            if (cId >= 0 && cId < hudContainerArray.Length)
            {
                hudContainerArray[cId].localScale = scale;
            }
        }

        public void SetContainerGRActive(int cId, bool bActive)
        {
            if (cId >= 0 && cId < hudContainerArray.Length)
            {
                var grControl = hudContainerArray[cId].GetComponent<UIGRControl>();
                grControl.SetGraphicRaycasterActive(bActive);
            }
        }

        /// <summary>
        /// Guids are collected first, because RemoveHUD changes the dictionary; removed HUDs have
        /// entityId -1, so they never match a real id.
        /// </summary>
        public void ClearHUDByEntityID(int entityId)
        {
            var removeList = new List<int>();
            foreach (var kv in m_HUDDictionary)
            {
                var hud = kv.Value;
                if(hud.entityId == entityId)
                {
                    removeList.Add(hud.guid);
                }
            }
            foreach(var id in removeList)
            {
                RemoveHUD(id);
            }
        }

        /// <summary>
        /// Rescales only when the size has moved more than updateOSValue since the last rescale;
        /// with the default 0.001, a change from 5.0 to 5.0005 does nothing.
        /// </summary>
        void UpdateHUDScale()
        {
            var os = GameFrame.MainLogicCamera.orthographicSize;
            if (Mathf.Abs(os - m_rcOSValue) > updateOSValue)
            {
                m_rcOSValue = os;
                foreach (var hud in m_HUDDictionary.Values)
                {
                    if (!hud.needLoad)
                    {
                        if (m_ScaleTypes.ContainsKey(hud.type))
                        {
                            SetHUDScaleByData(hud, m_rcOSValue);
                        }
                    }
                }
            }
        }

        void SetHUDScale(HUDData hud)
        {
            if (m_ScaleTypes.ContainsKey(hud.type))
            {
                var cam = GameFrame.MainLogicCamera;
                SetHUDScaleByData(hud, cam.orthographicSize);
            }
        }

        /// <summary>
        /// Scale type 0 always scales, 1 only when zoomed in (size below defaultOS), 2 only at or
        /// above defaultOS. Example: baseScale 1, scaleRate 0.1, defaultOS 5 and size 3 give 1 + (3
        /// - 5) * 0.1 = 0.8. m_ScaleDatas must hold the HUD's mapId, or the indexer throws.
        /// </summary>
        void SetHUDScaleByData(HUDData hud, float osVale)
        {
            var type = m_ScaleTypes[hud.type];
            var data = m_ScaleDatas[hud.mapId];
            var isZoomIn = osVale < data.defaultOS;
            if (type == 0 || (type == 1 && isZoomIn) || (type == 2 && !isZoomIn))
            {
                var scale = data.baseScale + (osVale - data.defaultOS) * data.scaleRate;
                if (!hud.needLoad)
                {
                    hud.uiTransform.localScale = new Vector3(scale, scale, 1.0f);
                }
                else
                {
                    Print(string.Format("[SetHUDScaleByData] HUD未加载完成，guid：{0}", hud.guid));
                }
            }
        }

        public void SetHUDScaleData(int mapId, float baseScale, float rate, float defOS)
        {
            if (m_ScaleDatas.TryGetValue(mapId, out var data))
            {
                data.baseScale = baseScale;
                data.scaleRate = rate;
                data.defaultOS = defOS;
            }
            else
            {
                m_ScaleDatas.Add(mapId, new HUDScaleData() { baseScale = baseScale, scaleRate = rate, defaultOS = defOS});
            }
        }

        /// <summary>
        /// stype -1 removes the type from scaling, and HUDs already scaled keep their current
        /// scale.
        /// </summary>
        public void SetHUDScaleType(int type, int stype)
        {
            if(stype == -1)
            {
                m_ScaleTypes.Remove(type);
            }
            else
            {
                if (m_ScaleTypes.ContainsKey(type))
                {
                    m_ScaleTypes[type] = stype;
                }
                else
                {
                    m_ScaleTypes.Add(type, stype);
                }
            }
        }

        /// <summary>
        /// Returns false both for unknown guids and for loaded HUDs.
        /// </summary>
        public bool IsNeedLoad(int guid)
        {
            if (m_HUDDictionary.TryGetValue(guid, out var hud))
            {
                return hud.needLoad;
            }
            return false;
        }

        /// <summary>
        /// Logs at error level, but only when file logging is enabled.
        /// </summary>
        void Print(String msg)
        {
            if (GameLogger.enableFileLog)
            {
                Debug.LogError(msg);
            }
        }
    }
}
