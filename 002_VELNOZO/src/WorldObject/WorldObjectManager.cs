/*
 * Keeps the world map's units, movement teams and line renderers in string-keyed dictionaries and
 * drives them every frame from one manager. Lua binds the HUD and symbol panels and a callback
 * table first. It then pushes unit data, which spawns a symbol and a model, along with move teams
 * and lines, and later pops them by key. Update advances running moves unless paused and keeps a
 * locked unit centred. It also refreshes LOD, facing, HUD and symbol placement and animation
 * culling when the camera data reports changes, then clears those flags. Camera, cloud and
 * projection work is forwarded to a WorldCameraData field. Clicks, HUD creation, zoom limits and
 * view blocking are reported back to Lua through callbacks looked up by enum index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Lua;
using VELNOZO;
using LuaInterface;
using EntitySystem;
using GameCore;
using GameLogic;
using Common;
using DG.Tweening;
using CustomCloud;
using System.Linq;

namespace WorldObject
{
    /// <summary>
    /// Holds the UI side: the HUD pool and root, and the window plus child index used to
    /// instantiate symbols. BindHUD must run before any HUD creation or lookup, and BindSymbol
    /// before CreateSymbol or symbol anchoring, because the fields start unset. As a struct it
    /// keeps its bindings only because the manager calls these methods directly on its field, which
    /// mutates it in place rather than a copy.
    /// </summary>
    public struct WorldPanelSetting
    {
        public VELNOZOWindowLua symbolPanel;
        public int hudPoolIndex;
        public int hudRootIndex;
        public int symbolRootIndex;
        public RectTransform hudRoot;
        public RectTransform symbolRoot;
        /// <summary>
        /// Pool that instantiates HUD prefabs; its load-finish action is the delegate given to
        /// BindHUD.
        /// </summary>
        public CloneGameObjectPool hudPool;

        /// <summary>
        /// Resolves the pool and HUD root from the panel's child indices and registers onHUDCreated
        /// as the pool's load-finish action.
        /// </summary>
        public void BindHUD(VELNOZOWindowLua panel,int hudPoolChild,int hudChild, CloneObjectDelegate onHUDCreated)
        {
            hudPool = panel.GetChildTransform(hudPoolChild).GetComponent<CloneGameObjectPool>();
            hudRoot = panel.GetChildTransform(hudChild).rectTransform();
            hudPool.SetLoadFinishAction(onHUDCreated);
        }

        public void BindSymbol(VELNOZOWindowLua panel, int symbolChild)
        {
            // The window and child index are both kept because CreateSymbol instantiates through
            // the window each time.
            symbolPanel = panel;
            symbolRootIndex = symbolChild;
            symbolRoot = panel.GetChildTransform(symbolChild).rectTransform();
        }

        /// <summary>
        /// Instantiates symbol prefab number index under the symbol root child and hands back its
        /// GameObject rather than the RectTransform.
        /// </summary>
        public GameObject CreateSymbol(int index)
        {
            var symbolObj = symbolPanel.CreateFromRectTransformPrefab(index, symbolRootIndex);
            return symbolObj.gameObject;
        }

        /// <summary>
        /// Builds an empty RectTransform container with a WorldHUDWidget under parent. SetParent
        /// keeps world position by default, so the anchored position and scale are reset afterwards
        /// to give the HUD placed inside a neutral transform.
        /// </summary>
        public WorldHUDWidget CreateWidget(Transform parent)
        {
            var go = new GameObject();
            var rect = go.AddComponent<RectTransform>();
                rect.SetParent(parent);
                rect.anchoredPosition3D = Vector3.zero;
                rect.localScale = Vector3.one;
            return go.AddComponent<WorldHUDWidget>();
        }

        /// <summary>
        /// Returns the container right away; the HUD prefab itself is requested from the pool into
        /// that container and is reported through the pool's load-finish action.
        /// </summary>
        public WorldHUDWidget CreateHUDWidget(string abName,string assetName,string attach)
        {
            WorldHUDWidget widget = CreateWidget(hudRoot);
            CreateHUD(abName, assetName, widget.rectTransform(), attach);
            return widget;
        }

        public void CreateHUD(string abName,string assetName,RectTransform root,string attach)
        {
            hudPool.CreatChildItem(abName, assetName, root, 0, Vector3.zero, attach);
        }

        /// <summary>
        /// Looks up a pooled clone by the guid the pool reported when loading finished.
        /// </summary>
        public VELNOZOWidgetBase GetHUD(int guid)
        {
            return hudPool.GetCloneItem(guid).GetComponent<VELNOZOWidgetBase>();
        }

        /// <summary>
        /// Deletes pooled items by attach value, the same value passed to CreateHUD.
        /// </summary>
        public void RemoveHUD(string attach)
        {
            hudPool.DeleteChildItemByAttach(attach);
        }
    }

    /// <summary>
    /// Scene references filled in through serialization: the parent for unit LOD models, the line
    /// prefab and the parent for lines.
    /// </summary>
    [Serializable]
    public struct WorldRootSetting
    {
        public LineRenderer linePerfab;
        public Transform objectRoot;
        public Transform lineRoot;

        /// <summary>
        /// Creates an empty object at the object root's origin and returns its new WorldLODModel;
        /// parenting it under objectRoot means hiding that root hides every model created here.
        /// </summary>
        public WorldLODModel CreateLOD()
        {
            GameObject lod = new GameObject();
            lod.transform.SetParent(objectRoot);
            lod.transform.localPosition = Vector3.zero;
            return lod.AddComponent<WorldLODModel>();
        }

        public LineRenderer CreateLine()
        {
            LineRenderer line = GameObject.Instantiate(linePerfab);
                line.transform.SetParent(lineRoot);
                line.transform.localPosition = Vector3.zero;
            return line;
        }

        /// <summary>
        /// Returns true only when the active state actually changed, which lets the manager skip
        /// per-unit effect work on redundant calls.
        /// </summary>
        public bool ShowObjectRoot(bool show)
        {
            if(objectRoot.gameObject.activeSelf != show)
            {
                objectRoot.gameObject.SetActive(show);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Owns three keyed registries (units, moves, lines) and the camera wrapper. Once isQuit is
    /// set, PushData refuses new units, and PopData and OnHUDCreated stop acting on units.
    /// </summary>
    public class WorldObjectManager : SharedSingletonBehaviour<WorldObjectManager>
    {
        /// <summary>
        /// 暂停时间 (因为unity的update和lua的update不同步,所以暂停需要记录时间,并在恢复时候进行补帧)
        /// </summary>
        public DateTime? pause;
        /// <summary>
        /// 锁定中心,实际上是一个计数值,每次调用就等于无效化多少时间
        /// </summary>
        protected float lockCenterCount = 0;
        /// <summary>
        /// LOD模型
        /// </summary>
        public GameObject[] mapLODThings;
        public int mapLODCount => mapLODThings.Length;
        /// <summary>
        /// 锁定中点,与座标的delta值
        /// </summary>
        protected Vector3 lockCenterDelta;
        /// <summary>
        /// 验证裁切状态用的container
        /// </summary>
        protected Plane[] m_PlaneCache = new Plane[6];
        /// <summary>
        /// Set through SetQuit and checked by PushData, PopData and OnHUDCreated.
        /// </summary>
        public bool isQuit { get; protected set; }
        //temp value to make move faster
        public List<string> moveKeys = new List<string>();
        /// <summary>
        /// Camera wrapper that every camera, cloud, click and screen-projection call is forwarded
        /// to. Update reads its per-frame flags (zoomed, changed, moved) and clears them at the
        /// end.
        /// </summary>
        [SerializeField]protected WorldCameraData cinemaMachine;
        [SerializeField]protected WorldRootSetting rootSetting;
        protected WorldPanelSetting panelSetting;

        /// <summary>
        /// Indexed by WorldLuaCallbackEnum values and replaced wholesale by BindLuaCallback, so the
        /// order of the Lua array must match the enum.
        /// </summary>
        protected List<LuaFunction> luaCallbacks = new List<LuaFunction>();
        //world object
        protected Dictionary<string, WorldObjectData> datas = new Dictionary<string, WorldObjectData>();
        /// <summary>
        /// Builds a new list on each access, so callers get a snapshot they can keep or change
        /// without touching the dictionary.
        /// </summary>
        protected List<WorldObjectData> dataList => datas.Values.ToList();
        //world move(限定为move,除此以外的动画由lua自行控制)
        protected Dictionary<string, WorldMoveTeam> moves = new Dictionary<string, WorldMoveTeam>();
        //line
        protected Dictionary<string,LineRenderer> lines = new Dictionary<string, LineRenderer>();
        /// <summary>
        /// Key of the unit the camera follows every frame; empty means no lock. It is cleared by
        /// UnlockCameraLookAtUnit or when that unit is popped.
        /// </summary>
        public string lockCenterUnit { get; protected set; } = string.Empty;

        /// <summary>
        /// Brackets a suspension of the application so that running moves can catch up on resume.
        /// </summary>
        public void OnApplicationPause(bool pauseStatus)
        {
            if (pauseStatus)
                PauseMoveUpdate();
            else
                ResumeMoveUpdate();
        }

        public void PauseMoveUpdate()
        {
            // Wall-clock time is used so the gap is measured even while no frames run. A second
            // pause before a resume overwrites the start time.
            pause = DateTime.Now;
        }

        /// <summary>
        /// Steps each running move once by the whole paused span, then clears pause so Update goes
        /// back to per-frame stepping. For example, 12.5 seconds in the background gives a single
        /// OnUpdate(12.5f). It does nothing if no pause was recorded.
        /// </summary>
        public void ResumeMoveUpdate()
        {
            if (pause == null)
                return;
            var pausedSpan = (DateTime.Now - pause.Value);
            // Iterating a copy keeps the loop valid even if an update adds moves to the dictionary
            // or removes them.
            var list = moves.Values.ToList();
            for(int i = 0;i < list.Count;i++)
            {
                var mv = list[i];
                if (mv.Running)
                    mv.OnUpdate((float)(pausedSpan.TotalSeconds));
            }
            pause = null;
        }

        protected void Update()
        {
            // The block check runs only when its interval elapses and the raycast check returns
            // true; Lua then receives the sight and horizontal block values.
            if (cinemaMachine.CheckBlockInterval(Time.deltaTime) && cinemaMachine.CheckRayCastBlock())
                TryGetLuaFunction(WorldLuaCallbackEnum.ON_CAMERA_BLOCK_CHANGED)?.Call(cinemaMachine.GetSightBlock(), cinemaMachine.GetHorizontalBlock());
            //1.update move progress
            if (pause == null)
            {
                // Copies the move keys into the reusable moveKeys list, overwriting earlier slots
                // and growing only when needed, so no list is allocated per frame. keyCount marks
                // how many entries are valid. If the last frame had 5 keys and this one has 3,
                // slots 0 to 2 are overwritten and slots 3 and 4 keep stale keys that are never
                // visited.
                int keyCount = 0;
                int oldLen = moveKeys.Count;
                foreach(var key in moves.Keys)
                {
                    if (keyCount < oldLen)
                        moveKeys[keyCount] = key;
                    else
                        moveKeys.Add(key);
                    keyCount++;
                }
                // Looping over the copied keys rather than the dictionary keeps enumeration valid
                // if moves change during an update, and TryGetValue skips keys removed earlier in
                // the same pass.
                for (int i = 0; i < keyCount; i++)
                {
                    var key = moveKeys[i];
                    WorldMoveTeam mv;
                    if(moves.TryGetValue(key,out mv))
                    {
                        if (mv.Running)
                            mv.OnUpdate(Time.deltaTime);
                    }
                }
            }
            //2.update camera
            if (!string.IsNullOrEmpty(lockCenterUnit))
            {
                // Re-centres on the locked unit every frame so the camera tracks it while it
                // moves.
                DoCameraLookAtUnit(lockCenterUnit);
            }
            //3.update hud
            GeometryUtility.CalculateFrustumPlanes(cinemaMachine.camera, m_PlaneCache);
            // Per-unit view sync. LOD and HUD work is gated on the camera flags, so while the
            // camera is idle only moving units re-face and every unit with a model gets its
            // culling call.
            foreach(var data in datas.Values)
            {
                //当摄像机切换档位的时候切换LOD状态
                if (cinemaMachine.isCameraZoomed)
                    data.ChangeLOD(cinemaMachine.cameraHeight);
                //切换角度的时候切换朝向 || 移动过程中角色朝向dirty需要单独设置
                if (cinemaMachine.isCameraChanged || data.Moving)
                    data.Model.LookAtCamera();
                if (cinemaMachine.isCameraChanged)
                {
                    // The HUD goes to the model's top, derived from the HUD pivot, while the
                    // symbol uses the raw unit position.
                    Vector3 pivot = data.Model.GetModelTop(data.HUD.GetPivot(), data.Position);
                    data.HUD.SetPosition(pivot);
                    data.Symbol.SetPosition(data.Position);
                }
                //6.重置3dactor的动画裁剪
                if (data.Model.HasObject)
                    data.Model.Model.SetAnimationCulling(m_PlaneCache,cinemaMachine.camera);
            }//end for each objectdata
            // The audio listener follows the camera's look-at point. Infinite components are
            // filtered out before they reach the mixer.
            if (cinemaMachine.isCameraMoved)
            {
                var pos = cinemaMachine.GetCameraLookAtPosition();
                if (!float.IsInfinity(pos.x) && !float.IsInfinity(pos.y) && !float.IsInfinity(pos.z))
                {
                    AudioMixerManager.Instance.SetListenerPosition(pos);
                }
            }
            // Clears the view flags. This must stay last, because every check above reads them
            // during this frame.
            cinemaMachine.ClearViewSign();
        }

        /// <summary>
        /// Entering quit clears the move dictionary outright, disposes each unit's object and
        /// symbol and empties the unit dictionary. Lines and lockCenterUnit are not touched, and
        /// passing false only clears the flag.
        /// </summary>
        public void SetQuit(bool isQuit)
        {
            this.isQuit = isQuit;
            if(isQuit)
            {
                moves.Clear();
                // Disposal walks a copy of the values and clears the dictionary afterwards.
                var datalist = datas.Values.ToList();
                for(int i = 0;i < datalist.Count;i++)
                {
                    var data = datalist[i];
                    data.DisposeObject();
                    data.DisposeSymbol();
                }
                datas.Clear();
            }
        }

        public void InitCameraData(WorldCameraSetting setting,Vector3 position)
        {
            cinemaMachine.DoSetting(setting);
            cinemaMachine.ResetCinema(position);
        }

        /// <summary>
        /// Must be called before any HUD is created, since it registers OnHUDCreated as the pool's
        /// load-finish handler.
        /// </summary>
        public void BindHUDPanel(VELNOZOWindowLua panel,int hudPool,int hudRoot)
        {
            panelSetting.BindHUD(panel, hudPool, hudRoot, OnHUDCreated);
        }

        public void BindSymbolPanel(VELNOZOWindowLua panel, int symbolRoot)
        {
            panelSetting.BindSymbol(panel, symbolRoot);
        }

        /// <summary>
        /// Replaces the whole table. With a shorter array the higher enum slots resolve to null,
        /// and the null-conditional Call sites then skip them.
        /// </summary>
        public void BindLuaCallback(LuaFunction[] functions)
        {
            luaCallbacks.Clear();
            luaCallbacks.AddRange(functions);
        }

        /// <summary>
        /// Out-of-range indices, negatives included, give null instead of throwing; index 7 with 5
        /// bound functions returns null.
        /// </summary>
        public LuaFunction TryGetLuaFunction(int index)
        {
            if (index >= 0 && index < luaCallbacks.Count)
                return luaCallbacks[index];
            return null;
        }

        public LuaFunction TryGetLuaFunction(WorldLuaCallbackEnum enumNo)
        {
            return TryGetLuaFunction((int)enumNo);
        }

        public void SetCloud(int state, float time = 0, Action<int> onFinish = null)
        {
            cinemaMachine.SetCloud(state, time, onFinish);
        }

        public void SetClouds(int[] clouds = null)
        {
            cinemaMachine.SetClouds(clouds);
        }

        public void SelectCloud(int index)
        {
            cinemaMachine.SelectCloud(index);
        }

        /// <summary>
        /// Rejects duplicate keys and any push after quit, returning false. On success the unit is
        /// registered, then its symbol and model are created. The model gets the current camera
        /// height, the same value Update passes to ChangeLOD on zoom.
        /// </summary>
        public bool PushData(WorldObjectData data)
        {
            if (!ContainData(data.Key) && !isQuit)
            {
                datas.Add(data.Key, data);
                data.CreateSymbol();
                data.CreateObject(cinemaMachine.cameraHeight);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unknown keys and calls made after quit are ignored.
        /// </summary>
        public void PopData(string key)
        {
            if (ContainData(key) && !isQuit)
            {
                var data = datas[key];
                if(data.Moving)
                {
                    //如果此数据在移动的时候被删除,需要从所有移动中寻找并删除成员,同时执行回调
                    foreach(var mv in moves.Values)
                    {
                        // Every move that contains the unit loses it, not just the first one
                        // found.
                        if (mv.ContainMember(data))
                            mv.RemoveMember(data);
                    }
                }
                // The unit leaves its moves first, is then disposed, and its dictionary entry is
                // dropped last.
                data.DisposeObject();
                data.DisposeSymbol();
                datas.Remove(key);
                //如果镜头聚焦单位被释放掉了,需要解除聚焦
                if (lockCenterUnit.Equals(key))
                    lockCenterUnit = string.Empty;
            }
        }

        public bool ContainData(string key)
        {
            return datas.ContainsKey(key);
        }

        /// <summary>
        /// Returns null for unknown keys; the per-unit wrappers further down rely on this to ignore
        /// stale keys.
        /// </summary>
        public WorldObjectData GetData(string key)
        {
            WorldObjectData data;
            if (datas.TryGetValue(key, out data))
                return data;
            return null;
        }

        /// <summary>
        /// Returns the first match in dictionary enumeration order, or null if none matches.
        /// </summary>
        public WorldObjectData FindData(Func<WorldObjectData, bool> func)
        {
            foreach(var data in datas.Values)
            {
                if (func(data))
                    return data;
            }
            return null;
        }

        /// <summary>
        /// Duplicate keys are ignored silently, and BindMember runs only for a newly registered
        /// move. Update steps the move only while its Running flag is set.
        /// </summary>
        public void PushMove(WorldMoveTeam move)
        {
            if (!ContainMove(move.Key))
            {
                moves.Add(move.Key, move);
                move.BindMember();
            }
        }

        public void PopMove(string moveKey)
        {
            if(ContainMove(moveKey))
            {
                //强行终止队列
                var move = moves[moveKey];
                // Clearing Running first means the move can no longer be stepped while its members
                // are released.
                move.SetRunning(false);
                move.ReleaseMember();
                moves.Remove(moveKey);
            }
        }

        public bool ContainMove(string moveKey)
        {
            return moves.ContainsKey(moveKey);
        }

        /// <summary>
        /// Returns null when no move has this key.
        /// </summary>
        public WorldMoveTeam GetMove(string moveKey)
        {
            WorldMoveTeam move;
            if (moves.TryGetValue(moveKey, out move))
                return move;
            return null;
        }

        /// <summary>
        /// The unit key becomes the pool's attach value, and OnHUDCreated and RemoveHUD use that
        /// same key to find the unit and the HUD.
        /// </summary>
        public WorldHUDWidget CreateHUD(string abName,string assetName, string key)
        {
            return panelSetting.CreateHUDWidget(abName, assetName, key);
        }

        /// <summary>
        /// 当HUD被创建完毕以后设置到UnitData里面
        /// </summary>
        public void OnHUDCreated(string type,int guid,string key)
        {
            // Reports with an empty type or a negative guid are dropped without any cleanup.
            if(string.IsNullOrEmpty(type) || guid < 0)
                return;
            var data = GetData(key);
            // If the unit is gone or quit has begun by the time the load reports, the loaded HUD
            // is deleted by its key instead of being bound.
            if (data != null && !isQuit)
            {
                VELNOZOWidgetBase hud = panelSetting.GetHUD(guid);
                // Lua is told about the new widget and then about its flip state before the widget
                // is attached to the unit's HUD data.
                TryGetLuaFunction(WorldLuaCallbackEnum.ON_HUD_CREATE)?.Call(key, hud, data.HUD.GetHandle(),data.LuaData);
                TryGetLuaFunction(WorldLuaCallbackEnum.ON_HUD_FLIP_X)?.Call(key,hud,data.HUD.FlipX);
                data.HUD.SetWidget(hud);
                //更新ui渲染的时候要帮他一把,直接传true
                cinemaMachine.MarkViewDataChanged(true);
            }
            else
            {
                panelSetting.RemoveHUD(key);
            }
        }

        /// <summary>
        /// Lua hears of the removal before the pooled item is deleted, so handlers run while it
        /// still exists.
        /// </summary>
        public void RemoveHUD(string key)
        {
            TryGetLuaFunction(WorldLuaCallbackEnum.ON_HUD_DESTORY)?.Call(key);
            panelSetting.RemoveHUD(key);
        }

        public GameObject CreateSymbol(int index)
        {
            return panelSetting.CreateSymbol(index);
        }

        public WorldLODModel CreateLOD()
        {
            return rootSetting.CreateLOD();
        }

        /// <summary>
        /// A duplicate key returns false and leaves the existing line untouched. A new line gets
        /// exactly positions.Length points, in order.
        /// </summary>
        public bool PushLine(string key,Vector3[] positions)
        {
            if(!ContainLine(key))
            {
                LineRenderer line = rootSetting.CreateLine();
                line.positionCount = positions.Length;
                line.SetPositions(positions);
                lines.Add(key, line);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unknown keys are ignored.
        /// </summary>
        public void PopLine(string key)
        {
            if (ContainLine(key))
            {
                GameObject.Destroy(GetLine(key));
                lines.Remove(key);
            }
        }

        public bool ContainLine(string key)
        {
            return lines.ContainsKey(key);
        }

        public LineRenderer GetLine(string key)
        {
            LineRenderer line;
            if(lines.TryGetValue(key,out line))
            {
                return line;
            }
            return null;
        }

        /// <summary>
        /// 计算世界锚点对应屏幕上的hud位置
        /// </summary>
        /// <param name="worldPos"></param>
        /// <returns></returns>
        public Vector2 GetHUDAnchoredPos(Vector3 worldPos)
        {
            // Projects into hudRoot's space, so BindHUDPanel must have run first.
            return cinemaMachine.GetAnchoredPosition(panelSetting.hudRoot, worldPos);
        }

        public Vector2 GetScreenPoint(Vector3 worldPos)
        {
            return cinemaMachine.GetScreenPoint(worldPos);
        }

        /// <summary>
        /// The same projection, into symbolRoot's space, so it needs BindSymbolPanel to have run
        /// first.
        /// </summary>
        public Vector2 GetSymbolAnchoredPos(Vector3 worldPos)
        {
            return cinemaMachine.GetAnchoredPosition(panelSetting.symbolRoot, worldPos);
        }

        public bool CheckSymbolPos(Vector2 anchoredPos)
        {
            return cinemaMachine.CheckSymbolShow(anchoredPos);
        }

        public Vector3 GetSymbolPos(Vector2 anchoredPos)
        {
            return cinemaMachine.GetSymbolPoint(anchoredPos);
        }

        /// <summary>
        /// Unit effects are toggled only when the root's active state really changed, and every
        /// unit receives the same flag.
        /// </summary>
        public void ShowObjectRoot(bool show)
        {
            if (rootSetting.ShowObjectRoot(show))
            {
                foreach (var data in datas.Values)
                    data.HideModelAllEffect(show);
            }
        }

        /// <summary>
        /// Forwards to the cloud mask manager; no texture is cached here.
        /// </summary>
        public RenderTexture GetCloudUIMask(int index, int[] locks)
        {
            return CloudMaskManager.Instance.GetMaskRenderTexture(index, locks);
        }

        /// <summary>
        /// Returns a fresh snapshot list built through dataList.
        /// </summary>
        [APILevel(APIVerify.MilitaryMapComplete, "2024-0531-dev_a 获取所有实体单位")]
        public List<WorldObjectData> GetObjectDataList()
        {
            return dataList;    
        }
        /// <summary>
        /// 检测与相机射线相交的所有可点击物体
        /// </summary>
        /// <param name="pos"></param>
        public List<int> RayHitEntity(Vector2 pos)
        {
            // Collects every eligible unit hit by a full camera ray from the screen point and
            // returns their entity GUIDs in dictionary order. An empty list means nothing was hit.
            List<int> result = new List<int>();
            foreach (var data in datas.Values)
            {
                // Only clickable units with a live, active entity that is not a 3D actor are
                // tested; the same filter is used for clicks.
                if (data.CanClick && data.Model.HasObject && data.Model.Model.Entity && data.Model.Model.Entity.gameObject.activeInHierarchy && !data.Model.Model.Entity.Is3DActor)
                {
                    // The click point is computed at the unit's own position, and the entity tests
                    // it together with the camera ray.
                    Vector3 point = cinemaMachine.GetClickPosition(pos, data.Position);
                    if (data.Model.Model.Entity.RayHit(point, cinemaMachine.camera.ScreenPointToRay(pos)))
                    {
                        result.Add(data.Model.Model.Entity.GUID);
                    }
                }
            }

            return result;
        }

        public void MoveCameraByScreenSpacing(Vector3 bpos, Vector2 spos, Vector2 epos, float depth, float scale)
        {
            cinemaMachine.MoveCameraByScreenSpacing(bpos, spos, epos, depth, scale);
        }

        /// <summary>
        /// A positive OnZoom result fires the ZOOM_MAX callback, a negative one fires ZOOM_MIN, and
        /// zero fires neither.
        /// </summary>
        public void ZoomCameraByScreenSpacing(float delta)
        {
            var zoomState = cinemaMachine.OnZoom(delta);
            if (zoomState > 0)
                TryGetLuaFunction(WorldLuaCallbackEnum.ON_CAMERA_ZOOM_MAX)?.Call();
            else if (zoomState < 0)
                TryGetLuaFunction(WorldLuaCallbackEnum.ON_CAMERA_ZOOM_MIN)?.Call();
        }

        /// <summary>
        /// Units are tested first with RayHitPerspective, and the first hit in dictionary order
        /// wins. Only when none is hit does it fall back to the camera's raycast on layers, mapping
        /// the collider to its parent WorldLODModel and then to a unit by that model's Key. Either
        /// way ON_CLICK_UNIT receives the unit's LuaData and the method returns true; false means
        /// nothing was clicked.
        /// </summary>
        public bool ClickCameraByScreenSpacing(Vector2 screenPoint,int layers)
        {
            RaycastHit hitInfo;
            foreach(var data in datas.Values)
            {
                if (data.CanClick && data.Model.HasObject && data.Model.Model.Entity && data.Model.Model.Entity.gameObject.activeInHierarchy && !data.Model.Model.Entity.Is3DActor)
                {
                    Vector3 point = cinemaMachine.GetClickPosition(screenPoint, data.Position);
                    if (data.Model.Model.Entity.RayHitPerspective(point))
                    {
                        TryGetLuaFunction(WorldLuaCallbackEnum.ON_CLICK_UNIT)?.Call(data.LuaData);
                        return true;
                    }
                }
            }

            if (cinemaMachine.OnClick(screenPoint,layers, out hitInfo))
            {
                var lod = hitInfo.collider.GetComponentInParent<WorldLODModel>();
                TryGetLuaFunction(WorldLuaCallbackEnum.ON_CLICK_UNIT)?.Call(GetData(lod.Key).LuaData);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps the camera's current height.
        /// </summary>
        public void CameraLookAtUnit(string key,bool atOnce = false, TweenCallback callback = null, Ease ease = Ease.OutCubic)
        {
            CameraLookAtUnit(key, cinemaMachine.cameraPosition.y, atOnce, callback, ease);
        }

        /// <summary>
        /// Unknown keys are ignored; atOnce, callback and ease go straight to the camera tween.
        /// </summary>
        public void CameraLookAtUnit(string key,float y,bool atOnce = false,TweenCallback callback = null,Ease ease = Ease.OutCubic)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                cinemaMachine.CameraLookAtPosition(data.Position, y, atOnce, callback, ease);
        }

        /// <summary>
        /// Same as above, but with an explicit tween duration instead of atOnce.
        /// </summary>
        public void CameraLookAtUnit_Duration(string key,float y,float duration,TweenCallback callback = null,Ease ease = Ease.OutCubic)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                cinemaMachine.CameraLookAtPosition(data.Position, y, duration, callback, ease);
        }

        public void CameraLookAtUnit_Duration(string key, float duration, TweenCallback callback = null, Ease ease = Ease.OutCubic)
        {
            CameraLookAtUnit_Duration(key,cinemaMachine.cameraPosition.y, duration, callback, ease);
        }

        public void CameraLookAtPosition(Vector3 position,bool atOnce = false,TweenCallback callback = null,Ease ease = Ease.OutCubic)
        {
            cinemaMachine.CameraLookAtPosition(position, cinemaMachine.cameraPosition.y, atOnce, callback, ease);
        }

        public void CameraLookAtPosition(Vector3 position,float y,bool atOnce = false, TweenCallback callback = null, Ease ease = Ease.OutCubic)
        {
            cinemaMachine.CameraLookAtPosition(position, y, atOnce, callback, ease);
        }

        public void CameraLookAtPosition_Duration(Vector3 position,float y,float duration, TweenCallback callback = null, Ease ease = Ease.OutCubic)
        {
            cinemaMachine.CameraLookAtPosition(position, y, duration, callback, ease);
        }

        /// <summary>
        /// Takes a unit key and behaves exactly like CameraLookAtUnit_Duration at the current
        /// camera height.
        /// </summary>
        public void CameraLookAtPositiont_Duration(string key,float duration,TweenCallback callback = null,Ease ease = Ease.OutCubic)
        {
            CameraLookAtUnit_Duration(key, cinemaMachine.cameraPosition.y, duration, callback, ease);
        }

        public Vector3 GetCameraPosition()
        {
            return cinemaMachine.cameraPosition;
        }

        public Quaternion GetCameraRotation()
        {
            return cinemaMachine.cameraRotation;
        }

        public void SetCameraPosition(Vector3 pos,bool atOnce, TweenCallback callback,Ease ease = Ease.OutCubic)
        {
            cinemaMachine.CameraMoveToPosition(pos,atOnce,callback,ease);
        }

        public void MoveCameraPosition(Vector3 pos,float duration,TweenCallback callback,Ease ease = Ease.OutCubic)
        {
            cinemaMachine.CameraMoveToPosition(pos, duration, callback, ease);
        }

        public void LockCameraInRange(Vector4 move,Vector2 zoom)
        {
            cinemaMachine.LimitRange(move, zoom);
        }

        public void LockDeflectionAngle(Vector2 args)
        {
            cinemaMachine.LimitDeflectionAngle(args);
        }

        public void LockTipsInRange(Vector4 tips)
        {
            cinemaMachine.LimitTips(tips);
        }

        public void ResetDefaultPosition(Vector3 position)
        {
            cinemaMachine.ResetDefaultPosition(position);
        }

        /// <summary>
        /// Snaps to the unit immediately, makes it the follow target and stores the camera's offset
        /// from it. Only the y part of that offset is used later. Unknown keys leave any existing
        /// lock unchanged.
        /// </summary>
        public void LockCameraLookAtUnit(string key)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                CameraLookAtUnit(key, true);
                lockCenterUnit = key;
                // For a camera at (10, 30, -5) over a unit at (10, 2, 0), the stored delta is (0,
                // 28, -5), and each frame the camera targets unit y plus 28.
                lockCenterDelta = cinemaMachine.cameraPosition - data.Position;
                lockCenterCount = 0.2f;
            }
        }

        /// <summary>
        /// Called every frame from Update. It re-centres instantly so the camera tracks a moving
        /// unit without queuing tweens, at the height offset captured when the lock was set. It
        /// does nothing if the unit is gone, though PopData clears the lock when that unit is
        /// popped.
        /// </summary>
        protected void DoCameraLookAtUnit(string key)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                CameraLookAtUnit(key, data.Position.y + lockCenterDelta.y, true);
            }
        }

        public void UnlockCameraLookAtUnit()
        {
            lockCenterUnit = string.Empty;
        }

        public void SetCameraShow(bool show)
        {
            cinemaMachine.OpenCinema(show);
        }

        public void SetCameraCurveWork(bool work)
        {
            cinemaMachine.SetCurveWork(work);
        }

        public Transform GetCamera()
        {
            return cinemaMachine.GetCinema();
        }

        public Camera GetMapCamera()
        {
            return cinemaMachine.camera;
        }

        public void CameraPathMove(Vector3[] points,float duration,PathType pathType,Ease ease = Ease.Linear, TweenCallback callback = null)
        {
            cinemaMachine.CameraMovePath(points, duration, pathType, ease, callback);
        }

        public void OnCameraViewChange()
        {
            cinemaMachine.MarkViewDataChanged(true);
        }

        public float GetCameraCurveValue(float height)
        {
            return cinemaMachine.GetCurveValue(height, false);
        }

        public float GetCameraCurveDelta(float start,float end)
        {
            return cinemaMachine.GetCurveDelta(start, end);
        }

        /// <summary>
        /// Returns false and Vector3.zero for unknown keys; otherwise it returns the camera
        /// position needed to look at the unit from the given height.
        /// </summary>
        public bool GetCameraPositionLookAtUnit(string key,float height,out Vector3 position)
        {
            WorldObjectData data;
            if (datas.TryGetValue(key, out data))
            {
                position = GetCameraPoisitonLookAtPoisiton(data.Position, height);
                return true;
            }
            position = Vector3.zero;
            return false;
        }

        public Vector3 GetCameraPoisitonLookAtPoisiton(Vector3 position,float height)
        {
            return cinemaMachine.GetLookAtPosition(position, height);
        }

        public float GetCameraCuvreAngle(float height,bool force = false)
        {
            return cinemaMachine.GetZoomAngle(height,force);
        }

        public void KillCameraTween(bool complete)
        {
            cinemaMachine.CleanTween(complete);
        }

        /// <summary>
        /// Passes the current camera height along with ms, which may be null.
        /// </summary>
        public void ChangeModel(string key,WorldModelSetting ms = null)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                data.ChangeModelSettting(cinemaMachine.cameraHeight, ms);
            }
        }

        /// <summary>
        /// This and the following per-unit wrappers look the unit up by key and silently ignore
        /// unknown keys.
        /// </summary>
        public void SetAnimation(string key,int animation,float speed = 1.0f,UnityEngine.Events.UnityAction<int> action = null)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                data.SetAnimation(animation,speed,action);
        }

        /// <summary>
        /// Calls the unit's StopAnimation with the given progress for that animation.
        /// </summary>
        public void FreezeAnimation(string key,int animation,float progress)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                data.StopAnimation(animation, progress);
        }

        public void SetUnitShadow(string key,bool shadow)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                data.ShowShadow(shadow);
            }
        }

        public void SetFlipX(string key,bool flipX)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                data.SetFlipX(flipX);
            }
        }

        public void SetRotation(string key,Vector3 rotation)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                data.SetRotation(rotation);
            }
        }

        public void PlayModelEffect(string key, int effectID, Vector3 offset, Vector3 scale, string handPoint = null, bool attach = true)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                data.PlayModelEffect(effectID, offset, scale, handPoint, attach);
        }

        public void StopModelEffect(string key, int effectID)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                data.StopModelEffect(effectID);
        }

        public void StopModelAllEffect(string key)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                data.StopModelAllEffect();
        }

        public void ChangeModelColor(string key, Color color, float duration, Action callback = null)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                data.ChangeModelColor(color, duration, callback);
        }

        public void ChangeModelMount(string key, int id, int[] slots, string hp, float scale, Vector3 offset, Action callback = null)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                data.ChangeModelMount(id, slots, hp, scale, offset, callback);
        }

        public void ClearModelMount(string key)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                data.ClearModelMount();
        }
        public void SetModelSlotIcon(string key, string slotName, string iconName)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
                data.ChangeModelSlotIcon(slotName, iconName);
        }

        public void SetModelScale(string key,float scale)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                data.SetModelScale(scale);
            }
        }

        public void SetObjectPosition(string key,Vector3 position)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                data.SetPosition(position);
            }
        }

        /// <summary>
        /// Ignored for unknown keys, like the other wrappers.
        /// </summary>
        [APILevel(APIVerify.MilitaryMapComplete, "2024.5.31-dev_a-添加单位冻结接口")]
        public void SetUnitModelFreeze(string key,bool freeze)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                data.SetModelFreeze(freeze);
            }
        }

        /// <summary>
        /// Returns null when no unit has this key.
        /// </summary>
        [APILevel(APIVerify.MilitaryMapComplete, "2024.5.31-dev_a-添加获取单位Entity接口")]
        public Entity GetUnitEntity(string key)
        {
            WorldObjectData data = GetData(key);
            if (data != null)
            {
                return data.GetModelEntity();
            }

            return null;
        }
    }
}
