/*
 * Runs a hexagonal tile map through one singleton. It loads the map prefab and tile assets, paints
 * and erases surface cells through the map component, and keeps a per-cell logic dictionary in
 * step with the HexagonalAStar pathfinding graph. It also moves the map camera with DOTween and
 * clamps each move to the map border. LoadMap has to run before most other calls, because nearly
 * every method goes through m_GameMap and m_MapCamera, which LoadMap sets; LoadMap also loads the
 * config tables that Paint, Erase and PlayMoveTo read. Room layers are stored under coordinates
 * shifted by GetRoomPos, so the logic data and path queries convert positions on the way in and
 * out. The loaded tiles, the map asset and the fog asset refs are held in static collections and
 * released by the clear methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;
using ConfigData;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using EffectSystem;
using EntitySystem;
using UnityEngine;
using UnityEngine.Tilemaps;
using Vector3 = UnityEngine.Vector3;

/// <summary>
/// 使用该类来管理秘境地图
/// </summary>
/// 
namespace IsoTilemapGame
{
    /// <summary>
    /// Reached through Singleton; the asset-holder fields below are static, so they belong to the
    /// type rather than to any one instance.
    /// </summary>
    public class HexagonMapManager : Singleton<HexagonMapManager>
    {
        /// <summary>
        /// Left, bottom, right and top of the map area, in x, y, z and w, set by SetMapBorder.
        /// While its width or height is zero, CheckCameraPosition leaves the camera unclamped.
        /// </summary>
        public Vector4 mapBorder { get; private set; }
        /// <summary>
        /// Extra margins outside mapBorder, in the same left, bottom, right and top order, that let
        /// the camera travel past the map edge.
        /// </summary>
        public Vector4 moveCameraBorder { get; private set; }
        /// <summary>
        /// Holds the camera x offset, the camera y offset and the tilt angle in degrees in x, y and
        /// z, with w left at 0, as written by SetMapBorder and read by CheckCameraPosition.
        /// </summary>
        public Vector4 mapSize { get; private set; }
        /// <summary>
        /// 地表表信息
        /// </summary>
        public RawDataIntDictionary<secretscentsurfaceconfig> surfaceconfig { get; private set; }

        /// <summary>
        /// 秘境基础属性表
        /// </summary>
        public RawDataIntDictionary<secretscenebaseconfig> baseconfig { get; private set; }

        /// <summary>
        /// Each table is created once and then reused. LoadMap calls this, so surfaceconfig and
        /// baseconfig exist before Paint, Erase or PlayMoveTo read them.
        /// </summary>
        public void initConfig()
        {
            if (surfaceconfig == null)
                surfaceconfig = secretscentsurfaceconfig.CreateRawDataIntDictionary();
            if (baseconfig == null)
                baseconfig = secretscenebaseconfig.CreateRawDataIntDictionary();
        }

        public void ClearTileHolders()
        {
            // Detaches each tile's asset ref from its holder before the entries are dropped. After
            // this a later LoadTile of the same asset name loads again instead of returning early.
            foreach (var pair in m_TileHolders)
            {
                var tileData = pair.Value;
                if (tileData != null && tileData.holder != null)
                {
                    tileData.holder.assetRef = null;
                }
            }

            m_TileHolders.Clear();
        }

        /// <summary>
        /// 地图逻辑类
        /// </summary>
        private HexagonGameMap m_GameMap;

        /// <summary>
        /// Keeps the map prefab's asset ref for as long as the map is in use; LoadMap assigns it.
        /// </summary>
        private static readonly AssetRefHolder m_MapHolder = new AssetRefHolder();
        /// <summary>
        /// Loaded tiles keyed by asset name alone; LoadTile skips any name already present here.
        /// </summary>
        private static readonly Dictionary<string, TileLoadData> m_TileHolders = new Dictionary<string, TileLoadData>();
        /// <summary>
        /// Fog asset refs; AddFogObjectAssetRef retains each one once and ReleaseAllFogObject
        /// releases each one once.
        /// </summary>
        private static readonly List<IAssetRef> m_FogObjectAssetBundleUsage = new List<IAssetRef>();

        /// <summary>
        /// 地图数据
        /// </summary>
        private readonly Dictionary<Vector3Int, HexCellData> m_GridDatas = new Dictionary<Vector3Int, HexCellData>();
        /// <summary>
        /// 地图相机
        /// </summary>
        private Camera m_MapCamera;

        /// <summary>
        /// 地图组件的字典
        /// </summary>
        private readonly Dictionary<int, HexTilemapObject> m_TilemapObjects = new Dictionary<int, HexTilemapObject>();

        /// <summary>
        /// 负责HexagonMap逻辑
        /// </summary>
        public void SetMap(HexagonGameMap map)
        {
            // Stores only the reference. LoadMap calls this before ClearGridData because
            // ClearGridData goes through m_GameMap.
            m_GameMap = map;
        }

        public void OnDestroy()
        {
            // Releases only the tile holders; the map, the fog refs and the logic grid are left as
            // they are.
            ClearTileHolders();
        }

        /// <summary>
        /// 当地表数据改变时，清空和底层有关的初始数据重新计算
        /// </summary>
        public void ClearGridData()
        {
            // The logic dictionary and the A* graph are cleared together so they stay matched, and
            // the map's tile data and the tile holders go with them.
            m_GridDatas.Clear();
            HexagonalAStar.Clear();
            ReleaseAllFogObject();
            m_GameMap.ClearTileData();
            ClearTileHolders();
        }

        public Vector3Int GetRoomPos(Vector3Int pos, HexMapLayer layer)
        {
            // Ground and any other layer pass through unchanged. Room adds 150 and Room2 adds 220
            // to each of x, y and z, so Room (2,-1,0) becomes (152,149,150). AddMapData,
            // RemoveMapData and GetMovePath use this, so room cells are keyed by shifted
            // coordinates in the shared dictionary and A* graph.
            Vector3Int res = pos;
            switch (layer)
            {
                case HexMapLayer.Room:
                    res = new Vector3Int(pos.x + 150, pos.y + 150, pos.z + 150);
                    break;
                case HexMapLayer.Room2:
                    res = new Vector3Int(pos.x + 220, pos.y + 220, pos.z + 220);
                    break;
            }
            return res;
        }

        public Vector3Int GetRoomOriPos(Vector3Int pos, HexMapLayer layer)
        {
            // Reverses GetRoomPos for the same layer: (152,149,150) on Room goes back to (2,-1,0).
            Vector3Int res = pos;
            switch (layer)
            {
                case HexMapLayer.Room:
                    res = new Vector3Int(pos.x - 150, pos.y - 150, pos.z - 150);
                    break;
                case HexMapLayer.Room2:
                    res = new Vector3Int(pos.x - 220, pos.y - 220, pos.z - 220);
                    break;
            }
            return res;
        }

        public void AddMapData(Vector3Int pos, Vector3 worldPos, HexCellAttr data, float barrier, bool allowPass, HexMapLayer layer)
        {
            // The shift comes before the lookup so the key matches the one RemoveMapData and
            // GetMovePath compute.
            pos = GetRoomPos(pos, layer);

            // A cell that is already present gets another attribute stacked onto its entry in both
            // the dictionary and the A* graph, so painting one cell twice adds a second attribute
            // rather than replacing the first.
            if (m_GridDatas.ContainsKey(pos))
            {
                m_GridDatas[pos].AddHexAttr(data, barrier, allowPass);
                HexagonalAStar.AddAttr(pos, data, barrier, allowPass);
            }
            else
            {
                HexCellData cellData = new HexCellData(pos, worldPos, data, barrier, allowPass);
                m_GridDatas.Add(pos, cellData);
                HexagonalAStar.AddMapPoint(cellData);
            }
        }

        public void RemoveMapData(Vector3Int pos, HexCellAttr data, float barrier, bool allowPass, HexMapLayer layer)
        {
            pos = GetRoomPos(pos, layer);

            if (m_GridDatas.ContainsKey(pos))
            {
                // A cell with at most one attribute is removed whole from the A* graph and then
                // from the dictionary. Otherwise only this attribute is removed, A* first.
                // Positions that are not stored are ignored.
                if (m_GridDatas[pos].attrCount <= 1)
                {
                    HexagonalAStar.RemoveMapPoint(pos);
                    m_GridDatas.Remove(pos);
                }
                else
                {
                    HexagonalAStar.RomoveAttr(pos, data, barrier, allowPass);
                    m_GridDatas[pos].RemoveHexAttr(data, barrier);
                }
            }
        }

        /// <summary>
        /// 设置地块的格子大小
        /// </summary>
        public void SetGridSize(float cellX, float cellY, float cellZ)
        {
            if (m_GameMap != null)
            {
                // Does nothing until a map is set. This changes the same Grid whose CellToWorld
                // Paint uses for world points.
                m_GameMap.GetComponent<Grid>().cellSize = new Vector3(cellX, cellY, cellZ);
            }
        }

        public Vector3Int GetRandomPos()
        {
            // Random.Range with ints excludes the upper bound, so every stored key can be picked.
            // Room-layer keys come back shifted.
            Vector3Int[] poses = m_GridDatas.Keys.ToArray();
            return poses[UnityEngine.Random.Range(0, m_GridDatas.Count)];
        }

        #region 地图摄像机相关接口

        public void SetCamera(Camera camera)
        {
            m_MapCamera = camera;
        }

        public Camera GetCamera()
        {
            return m_MapCamera;
        }

        public Camera GetBgCamera()
        {
            // Reads the camera from the loaded map, so it needs LoadMap to have run.
            return m_GameMap.m_BgCamera;
        }

        public void SetCameraSize(float size)
        {
            m_MapCamera.orthographicSize = size;
        }

        public void SetMapBorder(float left, float bottom, float right, float top, float cameraPosX, float cameraPosY, float angle)
        {
            // The three values are written into a Vector4, so mapSize.w is 0.
            mapBorder = new Vector4(left, bottom, right, top);
            mapSize = new Vector3(cameraPosX, cameraPosY, angle);

        }

        public void SetMoveCameraBorder(float left, float bottom, float right, float top)
        {
            moveCameraBorder = new Vector4(left, bottom, right, top);
        }

        public void CheckCameraPosition()
        {
            // The transform is written back only when clamping changed the position.
            var result = CheckCameraPosition(m_MapCamera.transform.position);
            if (result.Item1)
            {
                m_MapCamera.transform.position = result.Item2;
            }

        }

        /// <param name="cameraPos"></param>
        /// <returns> bool:是否修改过位置</returns>
        public (bool, Vector3) CheckCameraPosition(Vector3 cameraPos)
        {
            // With a zero-width or zero-height border, as before SetMapBorder, the input is
            // returned unchanged with false.
            if (mapBorder.w - mapBorder.y == 0 || mapBorder.z - mapBorder.x == 0)
            {
                return (false, cameraPos);
            }
            bool result = false;

            //横向左右
            var radian = Mathf.Deg2Rad * mapSize.z;

            //摄像机x轴偏移
            float offsetDistance = radian == 0 ? 0 : (cameraPos.y - mapSize.y) / Mathf.Tan(radian);

            //计算左边
            var leftPos = mapBorder.x - offsetDistance;
            // offsetDistance moves the left and right limits with camera height to follow the
            // tilt. With angle 45, mapSize (0,0) and cameraPos.y 2, the offset is 2; mapBorder.x
            // -10 and moveCameraBorder.x 1 then give a minimum x of -10-2-1+0 = -13. An angle of 0
            // gives no offset.
            if (cameraPos.x < leftPos - moveCameraBorder.x + mapSize.x)
            {
                cameraPos.x = leftPos - moveCameraBorder.x + mapSize.x;
                result = true;
            }

            //计算右边
            var rightPos = mapBorder.z - offsetDistance;
            // The right limit uses the same offset plus the right margin. When the left limit
            // exceeds the right one, this check runs second and its value wins.
            if (cameraPos.x > rightPos + moveCameraBorder.z + mapSize.x)
            {
                cameraPos.x = rightPos + moveCameraBorder.z + mapSize.x;
                result = true;
            }

            // The vertical limits ignore the tilt. Top is clamped before bottom, so bottom wins if
            // they cross.
            if (cameraPos.y > mapBorder.w + moveCameraBorder.w + mapSize.y)
            {
                cameraPos.y = mapBorder.w + moveCameraBorder.w + mapSize.y;
                result = true;
            }


            if (cameraPos.y < mapBorder.y - moveCameraBorder.y + mapSize.y)
            {
                cameraPos.y = mapBorder.y - moveCameraBorder.y + mapSize.y;
                result = true;
            }

            // Item1 is true when any axis was clamped; Item2 is the position after clamping.
            return (result, cameraPos);
        }

        /// <summary>
        /// 摄像机移动到实体
        /// </summary>
        /// <param name="GUID"></param>
        public void SetCameraFocusEntity(int GUID, Action callback, float moveSpeed = 2)
        {
            // A guid with no registered object does nothing, and the callback is not run.
            if (GetTilemapObject(GUID, out HexTilemapObject obj))
            {
                Vector3 pos = m_MapCamera.transform.position;
                Vector3 entityPos = obj.transform.position;
                // The camera keeps its own z; only x and y follow the object.
                Vector3 toPos = new Vector3(entityPos.x, entityPos.y, pos.z);
                var checkPos = CheckCameraPosition(toPos);
                if (checkPos.Item1)
                {
                    toPos = checkPos.Item2;
                }

                // Duration is distance divided by speed, so 6 units at the default speed of 2 take
                // 3 s. A zero distance gives a zero duration.
                float duration = (toPos - pos).magnitude / moveSpeed;
                // DOComplete sends any running camera tween to its end and fires its complete
                // callback before the new move starts.
                m_MapCamera.transform.DOComplete();
                var tween = m_MapCamera.transform.DOMove(toPos, duration);
                tween.SetEase(Ease.Linear).OnComplete(() =>
                {
                    callback?.Invoke();
                });
            }
        }

        /// <summary>
        /// 设置镜头位置
        /// </summary>
        public void SetCameraPosition(Vector3[] pathArray, Action callback, float moveSpeed = 2)
        {
            Vector3 pos = m_MapCamera.transform.position;
            int count = pathArray.Length;
            Vector3[] toPosArray = new Vector3[count];
            // The camera keeps its current offset from the first path point at every point. A
            // camera at (5,5,-10) with path[0] at (4,4,0) gives an offset of (1,1,-10), so every
            // target keeps z -10 and sits one unit up and right of its path point.
            Vector3 oriCamerPos = count > 0 ? pos - pathArray[0] : Vector3.zero;
            for (int i = 0; i < count; i++)
            {
                Vector3 toPos = pathArray[i] + oriCamerPos;
                var checkPos = CheckCameraPosition(toPos);
                if (checkPos.Item1)
                {
                    toPos = checkPos.Item2;
                }
                toPosArray[i] = toPos;
            }
            // Duration depends on the number of points, not on distance. A ground cell size of
            // magnitude 1.118, 4 points and speed 2 give about 2.24 s.
            float duration = m_GameMap.GetMap(HexMapLayer.Ground).layoutGrid.cellSize.magnitude * count / moveSpeed;
            // Killing the old tween fires that tween's OnKill, so its callback still runs. The new
            // tween's callback is hooked to both complete and kill, so it runs whether the move
            // ends or is interrupted; it runs once, as the kill after completion fires OnKill too.
            m_MapCamera.transform.DOKill();
            if (toPosArray.Length != 0)
            {
                var tween = DoTweenHelper.DOPath(m_MapCamera.transform, toPosArray, duration, PathType.Linear, PathMode.Full3D, 10);
                tween.SetEase(Ease.Linear);
                // The callback is cleared before it is invoked, so only the first of complete and
                // kill runs it.
                var onComplete = new TweenCallback(() => { var action = callback; callback = null; action?.Invoke(); });
                tween.OnComplete(onComplete);
                tween.OnKill(onComplete);
            }
            else
            {
                // With an empty path the old tween is still killed, but no tween starts and this
                // call's callback never runs.
                Debug.LogError("DoTween.DoPath参数【Path】长度不能为0");
            }
        }

        public void StopCameraMove()
        {
            // Stops where the camera is without jumping to the end; a path move still runs its
            // callback through OnKill.
            m_MapCamera.transform.DOKill();
        }

        public void SetCameraStop(bool complete = false)
        {
            // With complete true the tween jumps to its end and fires its complete callback before
            // it is killed.
            m_MapCamera.transform.DOKill(complete);
        }

        /// <summary>
        /// 设置镜头位置
        /// </summary>
        public void SetCameraPosition(Vector3 position, Action callback, bool isTween = true, float moveSpeed = 2)
        {
            Vector3 pos = m_MapCamera.transform.position;
            // Only x and y are taken from the target; z stays the camera's own.
            Vector3 toPos = new Vector3(position.x, position.y, pos.z);
            var checkPos = CheckCameraPosition(toPos);
            if (checkPos.Item1)
            {
                toPos = checkPos.Item2;
            }

            float duration = (toPos - pos).magnitude / moveSpeed;
            // Any running camera tween is completed first, so its callback fires before this move
            // starts.
            m_MapCamera.transform.DOComplete();
            if (isTween)
            {
                var tween = m_MapCamera.transform.DOMove(toPos, duration);
                tween.SetEase(Ease.Linear);

                // Hooked to completion only, so a later DOKill without complete drops this
                // callback.
                var onComplete = new TweenCallback(() => { callback?.Invoke(); });
                tween.OnComplete(onComplete);
            }
            else
            {
                // Without tweening, the jump and the callback both happen before this method
                // returns.
                m_MapCamera.transform.position = toPos;
                callback?.Invoke();
            }
        }

        #endregion

        #region 地图物件相关接口

        #region 写死的代码

        /// <summary>
        /// 点击选中秘境场景中的实体
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public int SelectObjectInMap(Vector2 pos)
        {
            // A ray with zero direction tests only the point itself, so it hits a collider under
            // the click. The result is the GUID of that collider's Entity, or -1 when nothing is
            // hit or the hit has no Entity.
            Vector2 position = m_MapCamera.ScreenToWorldPoint(pos);
            RaycastHit2D res = Physics2D.Raycast(position, Vector2.zero);

            if (res.collider != null)
            {
                Entity entity = res.collider.GetComponent<Entity>();
                if (entity != null)
                {
                    return entity.GUID;
                }

                return -1;
            }

            return -1;
        }

        public void CreateObjectInMap(int guid, string abName, string assetName, Vector3Int pos, HexMapLayer layer = HexMapLayer.Ground, bool syncAsset = true)
        {
            // The object is created and registered inside the load callback, so when syncAsset is
            // false it may appear later. A guid that is already registered makes Dictionary.Add
            // throw.
            AssetLoader.LoadAssetAsGameObject(null, abName, assetName, syncAsset, 0, (args, sp, assetRef) =>
            {
                // It is parented to the layer's tilemap with worldPositionStays false, so it keeps
                // the prefab's local transform before SetPosition.
                var go = UnityEngine.Object.Instantiate(sp, m_GameMap.GetMap(layer).transform, false);
                var tilemapObj = go.AddComponent<HexTilemapObject>();
                m_TilemapObjects.Add(guid, tilemapObj);
                tilemapObj.SetPosition(pos);
            }, null);
        }

        public int CreateFogObject(int typo, Vector3 pos)
        {
            return m_GameMap.CreateFogObject(typo, pos);
        }

        public int CreateFogObject(string abName, string assetName, Vector3 pos, System.Action<int> callback)
        {
            return m_GameMap.CreateFogObject(abName, assetName, pos, callback);
        }

        public GameObject GetFogObject(int guid)
        {
            return m_GameMap.GetFogObject(guid).gameObject;
        }

        public void RemoveFogObject(int guid)
        {
            m_GameMap.RecycleFogObject(guid);
        }

        public void RemoveTilemapObject(int guid)
        {
            // 兼容一下旧代码 
            Entity entity = EntityManager.Instance.GetEntity(guid);
            if (entity != null)
            {
                // An entity with no registered object is left alone. Otherwise the
                // HexTilemapObject component is destroyed and the entity is removed.
                if (m_TilemapObjects.Remove(guid))
                {
                    UnityEngine.Object.Destroy(entity.GetComponent<HexTilemapObject>());
                    EntityManager.Instance.RemoveEntity(guid, 0);
                }
            }
            else
            {
                // Destroy on a component removes only that component; its GameObject stays in the
                // scene.
                if (GetTilemapObject(guid, out HexTilemapObject obj))
                {
                    m_TilemapObjects.Remove(guid);
                    UnityEngine.Object.Destroy(obj);
                }
            }
        }

        #endregion
        
        public bool GetTilemapObject(int guid, out HexTilemapObject obj)
        {
            return m_TilemapObjects.TryGetValue(guid, out obj);
        }

        public bool GetTilemapObject<T>(int guid, out T obj) where T : HexTilemapObject
        {
            // Returns false with obj set to null both for an unknown guid and for a stored object
            // that is not a T.
            if (m_TilemapObjects.TryGetValue(guid, out HexTilemapObject tilemapObj))
            {
                obj = tilemapObj as T;
                return obj != null;
            }
            obj = null;
            return false;
        }

        /// <summary>
        /// 获得屏幕位置在二维图中的位置
        /// </summary>
        /// <param name="pos">屏幕位置(y左下)</param>
        /// <returns>坐标</returns>
        public Vector3Int ScreenPointToCell(Vector3 pos, int z = 0, HexMapLayer layer = HexMapLayer.Ground)
        {
            // ScreenToWorldPoint takes pos.z as the distance from the camera. z is zeroed to land
            // on the tilemap plane and then replaced by the z parameter before
            // ToHexagonalFixVector.
            var worldPos = m_MapCamera.ScreenToWorldPoint(pos);
            worldPos.z = 0f;
            var cellPos = m_GameMap.GetMap(layer).WorldToCell(worldPos);
            cellPos.z = z;
            return cellPos.ToHexagonalFixVector();
        }

        /// <summary>
        /// 获得世界坐标在二维图中的位置
        /// </summary>
        /// <param name="pos">屏幕位置</param>
        /// <returns>坐标</returns>
        public Vector3Int WorldPointToCell(Vector3 pos, int z = 0, HexMapLayer layer = HexMapLayer.Ground)
        {
            // Works like ScreenPointToCell but starts from world space, so no camera is involved.
            pos.z = 0f;
            Vector3Int realPos = m_GameMap.GetMap(layer).WorldToCell(pos);
            realPos.z = z;
            return realPos.ToHexagonalFixVector();
        }

        public Vector3 GetCellCenterLocal(Vector3Int pos, HexMapLayer layer = HexMapLayer.Ground, bool notAddOffset = false)
        {
            // The cell height is added to y unless notAddOffset is true, so a height of 0.3 raises
            // the centre by 0.3.
            float height = GetCellHeight(pos, layer);
            // The position goes through ToHexagonalOriVector before the Tilemap call, as Paint and
            // Erase do for the same positions.
            Vector3 res = m_GameMap.GetMap(layer).GetCellCenterLocal(pos.ToHexagonalOriVector());
            if (!notAddOffset)
            {
                res.y += height;
            }

            return res;
        }

        /// <summary>
        /// Works like GetCellCenterLocal but in world space, including the map's z of 5 set in
        /// LoadMap.
        /// </summary>
        public Vector3 GetCellCenterWorld(Vector3Int pos, HexMapLayer layer = HexMapLayer.Ground, bool notAddOffset = false)
        {
            float height = GetCellHeight(pos, layer);
            Vector3 res = m_GameMap.GetMap(layer).GetCellCenterWorld(pos.ToHexagonalOriVector());
            if (!notAddOffset)
            {
                res.y += height;
            }

            return res;
        }

        /// <summary>
        /// 加载地图Prefab
        /// </summary>
        /// <param name="abName"></param>
        /// <param name="assetName"></param>
        /// <param name="callback"></param>
        public void LoadMap(string abName, string assetName, Action callback, bool syncAsset = true)
        {
            // Reads the config tables before anything else so painting can use them.
            initConfig();
            // The first call loads and instantiates the prefab. Later calls reuse the existing map
            // and only reset the grid data and the camera.
            if (m_GameMap == null)
            {
                Debug.LogFormat("[HexagonMap] LoadMap {0} {1}", abName, assetName);
                AssetLoader.LoadAssetAsGameObject(null, abName, assetName, syncAsset, 0, (args, sp, assetRef) =>
                {
                    // 地图内容资源一直保留，清理地图的时候才释放
                    m_MapHolder.assetRef = assetRef;

                    var go = UnityEngine.Object.Instantiate(sp);
                    var gameMap = go.GetComponent<HexagonGameMap>();
                    // Every map instance is placed at z 5.
                    gameMap.transform.position = new Vector3(0f, 0f, 5f);

                    SetMap(gameMap);
                    // Runs after SetMap because ClearGridData goes through m_GameMap.
                    ClearGridData();
                    if (gameMap != null)
                    {
                        SetCamera(gameMap.m_MapCamera);
                        // The map camera is also published as GameFrame.MainLogicCamera, in both
                        // branches.
                        GameFrame.MainLogicCamera = gameMap.m_MapCamera;

                        // 将镜头拉到地图的初始位置
                        m_MapCamera.transform.position = new Vector3(0, 0, 0);
                    }
                    Debug.LogFormat("[HexagonMap] LoadMap {0} {1} Finish", abName, assetName);
                    callback?.Invoke();
                }, null);
            }
            else
            {
                // Reload path: runs the same reset as the first load, but skips the asset load and
                // the camera lookup.
                ClearGridData();
                GameFrame.MainLogicCamera = GetCamera();
                // 将镜头拉到地图的初始位置
                m_MapCamera.transform.position = new Vector3(0, 0, 0);
                callback?.Invoke();
            }
        }

        /// <summary>
        /// 加载舞台
        /// </summary>
        /// <param name="assetBundleName"></param>
        public void LoadStage(string assetBundleName)
        {
            if (m_GameMap != null)
            {
                m_GameMap.LoadStage(assetBundleName);
            }
        }

        /// <summary>
        /// 加载Tile
        /// </summary>
        /// <param name="abName"></param>
        /// <param name="assetName"></param>
        /// <param name="callback"></param>
        public void LoadTile(string abName, string assetName, Action callback, bool syncAsset = true)
        {
            Debug.LogFormat("[HexagonMap] LoadTile {0} {1}", abName, assetName);
            // The key is the asset name alone, so assets with the same name in different bundles
            // share one entry and the second returns at once.
            if (m_TileHolders.ContainsKey(assetName))
            {
                callback?.Invoke();
                return;
            }

            // loading stays true until the load callback fills in the instance and holder.
            var tileLoadData = new TileLoadData
            {
                loading = true
            };
            AssetLoader.LoadAsset<HexagonalMapDataTile>(null, abName, assetName, syncAsset, 0, (args, tile, assetRef) =>
            {
                // A null tile is logged only: nothing is registered and the callback does not run.
                if (tile == null)
                {
                    Debug.LogErrorFormat("tile {0}为空", abName);
                    return;
                }
                tileLoadData.instance = tile;
                tileLoadData.holder = new AssetRefGameObjectLoader() { assetRef = assetRef };
                tileLoadData.loading = false;

                // An entry may already exist if another load of the same name finished after the
                // check at the top; in that case it is replaced.
                if (m_TileHolders.ContainsKey(assetName))
                {
                    m_TileHolders[assetName] = tileLoadData;
                }
                else
                {
                    m_TileHolders.Add(assetName, tileLoadData);
                }

                // With no map set, the tile is registered but not handed to the map, and the
                // callback does not run.
                if (m_GameMap != null)
                {
                    m_GameMap.LoadTile(tile.m_GroupID, tile);
                    callback?.Invoke();
                    Debug.LogFormat("[HexagonMap] LoadTile {0} {1} finish", abName, assetName);
                }
            }, null);
        }

        public void LoadTile(HexagonalMapDataTile tile)
        {
            // Hands an already loaded tile to the map under its group id without recording it in
            // m_TileHolders.
            if (m_GameMap != null)
            {
                //新增字典 groupID 和 tile
                m_GameMap.LoadTile(tile.m_GroupID, tile);
            }
        }


        /// <summary>
        /// 在地图绘制完后调用，刷新碰撞体等
        /// 不然只有一个截图
        /// </summary>
        public void InitMap()
        {
            // Meant to run after the cells are painted; without a map it does nothing.
            if (m_GameMap != null)
                m_GameMap.Init();
        }

        /// <summary>
        /// 绘制地表
        /// </summary>
        public void Paint(Vector3Int pos, int groupid, int configid, HexMapLayer layer, float heightOffset = 0)
        {
            // A missing attribute stops the paint; the error is logged only when file logging is
            // on.
            var attr = GetCellAttr(groupid, configid);
            if (attr == null)
            {
                if (GameLogger.enableFileLog)
                {
                    Debug.LogErrorFormat("找不到groupid为{0}的地表库,坐标({1},{2})", groupid, pos.x, pos.y);
                }
                return;
            }

            //   如果地表类型中,绘画物体是 非(地表物体),则移除
            if (Application.isPlaying)
            {
                // In play mode only Surface attributes are painted; in the editor any type is.
                if (attr.m_EntityType != CellType.Surface)
                {
                    return;
                }
            }

            // The order is height, config IDs, logic data, then tile. Each step writes to the map
            // or the grid on its own.
            m_GameMap.AddCellHeight(pos, heightOffset, layer);

            var cellPos = pos.ToHexagonalOriVector();
            // CellToWorld gives the cell's origin point; that point is what the logic data stores
            // as the cell's world position.
            var worldPoint = m_GameMap.GetComponent<Grid>().CellToWorld(cellPos);

            //记录配置ID
            m_GameMap.AddCellDataID(pos, groupid, configid, layer);

            //逻辑数据的初始值
            var surfaceItem = surfaceconfig.Get(configid);
            // Logic data and the A* point are added only when the surface config has a row for
            // configid.
            if (surfaceItem != null)
            {
                AddMapData(pos, worldPoint, attr, surfaceItem.barrier, surfaceItem.allowPass, layer);
            }

            // For a group with no tile, only an error is logged, but the height, IDs and logic
            // data written above stay.
            if (m_GameMap.m_DataTileGroupDict.TryGetValue(groupid, out HexagonalMapDataTile tile))
            {
                m_GameMap.GetMap(layer).SetTile(cellPos, tile);

                int prefabType = surfaceItem.prefabType;
                var tileInfo = GetCellAttr(groupid, configid);

                if (Application.isPlaying)
                {
                    // A surface object is created only in play mode, and only for a tile with a
                    // sprite whose config does not set hide.
                    if (tileInfo.sprite != null && surfaceItem.hide == 0)
                    {
                        m_GameMap.CreateSurfaceObject(prefabType, pos, tileInfo.sprite, layer);
                    }
                }
            }
            else
            {
                Debug.LogErrorFormat("秘境Tile不存在 groupid:{0}", groupid);
            }
        }

        /// <summary>
        /// 绘制地表
        /// </summary>
        public void Paint(Vector3Int[] posArray, int groupid, int configid, HexMapLayer layer, float heightOffset = 0)
        {
            int count = posArray.Length;
            TileBase[] tileArray = new TileBase[count];

            Grid grid = m_GameMap.GetComponent<Grid>();

            Vector3Int[] cellPosArray = new Vector3Int[count];
            var attr = GetCellAttr(groupid, configid);
            // The attribute and config row are looked up once and reused for every cell in the
            // batch.
            var surfaceItem = surfaceconfig.Get(configid);
            Debug.LogFormat("[HexagonMap] Paint {0} {1} {2} s", groupid, configid, count);

            //   如果地表类型中,绘画物体是 非(地表物体),则移除
            if (Application.isPlaying)
            {
                // In play mode a non-Surface attribute stops the whole batch before any cell
                // changes.
                if (attr.m_EntityType != CellType.Surface)
                {
                    return;
                }
            }

            Debug.LogFormat("[HexagonMap] Paint {0} {1} {2}", groupid, configid, count);
            for (var i = 0; i < count; i++)
            {
                // The tile group is checked for each cell; every array slot filled here is sent to
                // one SetTiles call after the loop.
                if (m_GameMap.m_DataTileGroupDict.TryGetValue(groupid, out HexagonalMapDataTile tile))
                {
                    m_GameMap.AddCellHeight(posArray[i], heightOffset, layer);
                    cellPosArray[i] = posArray[i].ToHexagonalOriVector();
                    tileArray[i] = tile;

                    m_GameMap.AddCellDataID(posArray[i], groupid, configid, layer);

                    var worldPoint = grid.CellToWorld(cellPosArray[i]);

                    if (surfaceItem != null)
                        AddMapData(posArray[i], worldPoint, attr, surfaceItem.barrier, surfaceItem.allowPass, layer);

                    int prefabType = surfaceItem.prefabType;
                    var tileInfo = GetCellAttr(groupid, configid);
                    if (Application.isPlaying)
                    {
                        // Surface objects are created only in play mode and only when the sprite
                        // exists.
                        if (tileInfo.sprite != null)
                        {
                            m_GameMap.CreateSurfaceObject(prefabType, posArray[i], tileInfo.sprite, layer);
                        }
                    }
                }
            }

            //批量绘制表面地块
            m_GameMap.GetMap(layer).SetTiles(cellPosArray, tileArray);
        }

        /// <summary>
        /// 地表擦除
        /// </summary>
        public void Erase(Vector3Int pos, HexMapLayer layer)
        {
            // A cell with no attribute has nothing to erase.
            var cellAttr = GetCellAttr(pos, layer);
            if (cellAttr == null)
            {
                return;
            }

            //   如果地表类型中,绘画物体是 非(地表物体),则移除
            if (Application.isPlaying)
            {
                // In play mode only Surface cells are erased, as in Paint.
                if (cellAttr.m_EntityType != CellType.Surface)
                {
                    return;
                }
            }

            //地图逻辑数据的初始值
            var surfaceItem = surfaceconfig.Get(cellAttr.ID);
            // The logic data is removed with the barrier and pass values from the cell's config
            // row, the same values Paint added.
            if (surfaceItem != null)
            {
                RemoveMapData(pos, cellAttr, surfaceItem.barrier, surfaceItem.allowPass, layer);
            }

            // The config IDs go first, then the tile, then the cell's surface object goes back to
            // the map's pool.
            m_GameMap.RemoveCellDataID(pos, layer);

            Vector3Int caPos = pos.ToHexagonalOriVector();
            m_GameMap.GetMap(layer).SetTile(caPos, null);

            //调用回收对象方法
            //mapsurfaceobjectpoll回收地图表面对象
            m_GameMap.RecycleSurfaceObject(pos, layer);
        }

        /// <summary>
        /// 批量格子擦除
        /// </summary>
        /// <param name="posArray">格子位置数组</param>
        /// <param name="layer">地图层级</param>
        public void Erase(Vector3Int[] posArray, HexMapLayer layer)
        {
            var count = posArray.Length;
            TileBase[] tileArray = new TileBase[count];
            Vector3Int[] cellPosArray = new Vector3Int[count];
            // Counts the cells actually erased; only those are written to the front of
            // cellPosArray.
            var eraseCount = 0;
            for (int i = 0; i < count; i++)
            {
                var cellAttr = GetCellAttr(posArray[i], layer);
                if (cellAttr == null)
                {
                    continue;
                }

                //   如果地表类型中,绘画物体是 非(地表物体),则移除
                if (Application.isPlaying)
                {
                    if (cellAttr.m_EntityType != CellType.Surface)
                    {
                        continue;
                    }
                }

                var surfaceItem = surfaceconfig.Get(cellAttr.ID);
                // With 5 positions of which 2 have no attribute, eraseCount ends at 3 and both
                // arrays are cut to 3 entries.
                cellPosArray[eraseCount++] = posArray[i].ToHexagonalOriVector();

                if (surfaceItem != null)
                {
                    RemoveMapData(posArray[i], cellAttr, surfaceItem.barrier, surfaceItem.allowPass, layer);
                }

                m_GameMap.RemoveCellDataID(posArray[i], layer);
                m_GameMap.RecycleSurfaceObject(posArray[i], layer);
            }

            // The tile array is all null, so SetTiles clears every erased cell; skipped cells are left out.
            Array.Resize(ref cellPosArray, eraseCount);
            Array.Resize(ref tileArray, eraseCount);
            m_GameMap.GetMap(layer).SetTiles(cellPosArray, tileArray);
        }

        /// <summary>
        /// 设置地表高度
        /// </summary>
        public void SetTileHeight(Vector3Int pos, float height, HexMapLayer layer)
        {
            // The height is stored first; a surface object already at the cell is then moved to
            // the new height. A cell with no surface object only keeps the value.
            m_GameMap.AddCellHeight(pos, height, layer);

            //设置已经生成的表面高度
            var surface = m_GameMap.GetSurfaceObject(pos, layer);
            if (surface != null)
            {
                surface.SetPosition(pos, layer);
            }
        }

        /// <summary>
        /// 设置地面颜色
        /// </summary>
        public void SetTileColor(Vector3Int pos, Color color, HexMapLayer layer)
        {
            // Cells without a surface object are skipped.
            var surface = m_GameMap.GetSurfaceObject(pos, layer);
            if (surface != null)
            {
                surface.SetSpriteColor(color);
            }
        }

        public Color GetTileColor(Vector3Int pos, HexMapLayer layer)
        {
            // Returns white when the cell has no surface object.
            var surface = m_GameMap.GetSurfaceObject(pos, layer);
            if (surface != null)
            {
                return surface.GetSpriteColor();
            }

            return Color.white;
        }

        /// <summary>
        /// 添加地面颜色
        /// </summary>
        public void SetTileAddColor(Vector3Int pos, Color color, HexMapLayer layer)
        {
            // Cells without a surface object are skipped.
            var surface = m_GameMap.GetSurfaceObject(pos, layer);
            if (surface != null)
            {
                surface.SetSpriteAddColor(color);
            }
        }

        /// <summary>
        /// 播放地表动画
        /// </summary>
        public void RunSurfaceSpriteAnimator(Vector3Int pos, HexMapLayer layer, string state, int anilayer, Action action)
        {
            // With no surface object, the animation does not start and action is not invoked by
            // this method.
            var surface = m_GameMap.GetSurfaceObject(pos, layer);
            if (surface != null)
            {
                surface.RunSpriteAnimator(state, anilayer, action);
            }
        }

        public void SetSurfaceAnimatorEnable(Vector3Int pos, HexMapLayer layer, bool enable)
        {
            // Cells without a surface object are skipped.
            var surface = m_GameMap.GetSurfaceObject(pos, layer);
            if (surface != null)
            {
                surface.SetAnimatorEnable(enable);
            }
        }

        public void SetFogObjectAnimatorEnable(int guid, bool enable)
        {
            // Unknown fog guids, for which the map returns null, are skipped.
            var obj = m_GameMap.GetFogObject(guid);
            if (obj != null)
            {
                obj.SetAnimatorEnable(enable);
            }
        }

        public void RunFogObjectAnimator(int guid, string state, int anilayer, Action action)
        {
            // With no fog object, the animation does not start and action is not invoked here.
            var obj = m_GameMap.GetFogObject(guid);
            if (obj != null)
            {
                obj.RunSpriteAnimator(state, anilayer, action);
            }
        }

        public void SetFogObjectAnimator(int guid, string keyName, int nstateID)
        {
            // Unknown fog guids are skipped.
            var obj = m_GameMap.GetFogObject(guid);
            if (obj != null)
            {
                obj.SetSpriteAnimator(keyName, nstateID);
            }
        }

        public void SetFogObjectAnimator(int guid, string keyName, float nstateID)
        {
            // Unknown fog guids are skipped.
            var obj = m_GameMap.GetFogObject(guid);
            if (obj != null)
            {
                obj.SetSpriteAnimator(keyName, nstateID);
            }
        }

        //清空动画依赖的ab包
        public void ReleaseAllFogObject()
        {
            // Releases each held ref once, matching the single Retain each got in
            // AddFogObjectAssetRef, then empties the list.
            for (var i = 0; i < m_FogObjectAssetBundleUsage.Count; i++)
            {
                var assetBundleUsage = m_FogObjectAssetBundleUsage[i];
                assetBundleUsage.Release();
            }

            m_FogObjectAssetBundleUsage.Clear();
        }

        public void AddFogObjectAssetRef(IAssetRef newAssetRef)
        {
            // A ref that is already held moves to the end of the list without another Retain, so
            // each ref keeps one retain.
            for (var i = 0; i < m_FogObjectAssetBundleUsage.Count; i++)
            {
                var assetRef = m_FogObjectAssetBundleUsage[i];
                if (assetRef == newAssetRef)
                {
                    m_FogObjectAssetBundleUsage.RemoveAt(i);
                    m_FogObjectAssetBundleUsage.Add(assetRef);
                    return;
                }
            }

            // A new ref is retained once here and released once in ReleaseAllFogObject.
            newAssetRef.Retain();
            m_FogObjectAssetBundleUsage.Add(newAssetRef);
        }

        /// <summary>
        /// 清空地图
        /// </summary>
        /// <param name="layer"></param>
        public void ClearMap(HexMapLayer layer)
        {
            // Clears the layer's map data and tiles only; the logic grid and A* graph are left as
            // they are.
            m_GameMap.ClearData(layer);
            m_GameMap.GetMap(layer).ClearAllTiles();
        }

        public void ClearMapAsset()
        {
            // Without a map there is nothing to release.
            if (m_GameMap == null)
            {
                return;
            }
            
            // Surface and fog objects are recycled first, then tile data and holders, then the
            // camera switch.
            m_GameMap.RecycleMapSurfaceObject();
            m_GameMap.RecyleAllFogObject();
            m_GameMap.ClearTileData();
            ClearTileHolders();
            
            // The scene camera is switched on and both map cameras are switched off.
            SceneCamera.SetActiveCamera(true);
            GetCamera().gameObject.SetActive(false);
            GetBgCamera().gameObject.SetActive(false);
        }

        #endregion

        #region 坐标接口

        /// <summary>
        /// 判断在该格子内是否可以移动通过
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public bool IsCanMove(Vector3Int pos)
        {
            // pos is used as given, with no layer shift, so a room-layer cell must already be
            // shifted by GetRoomPos. Unknown cells count as blocked.
            if (this.m_GridDatas.TryGetValue(pos, out HexCellData data))
            {
                return data.canPass;
            }

            return false;
        }

        #endregion

        #region 地形数据

        /// <summary>
        /// 获得对应格子的ID
        /// </summary>
        /// <param name="pos">格子坐标</param>
        /// <returns>整个图的位置ID</returns>
        public (int, int) GetCellID(Vector3Int pos, HexMapLayer layer)
        {
            // Returns the two IDs recorded for the cell by AddCellDataID during painting.
            return m_GameMap.GetCellID(pos, layer);
        }

        public HexCellAttr GetCellAttr(int groupid, int id)
        {
            // Returns null without a map; the position overload below needs a map.
            if (m_GameMap == null)
            {
                return null;
            }

            return m_GameMap.GetCellAttr(groupid, id);
        }

        public HexCellAttr GetCellAttr(Vector3Int pos, HexMapLayer layer)
        {
            return m_GameMap.GetCellAttr(pos, layer);
        }

        //获得对应的地块信息基本配置表
        public HexCellAttr GetCellAttr(HexagonalMapDataTile tile, int id)
        {
            // Reads straight from the tile, so it does not need a map.
            return tile.GetCellConfigByID(id);
        }

        // 获取格子的高度值
        public float GetCellHeight(Vector3Int pos, HexMapLayer layer = HexMapLayer.Ground)
        {
            // Returns the height stored by AddCellHeight, which the cell-centre methods add to y.
            return m_GameMap.GetCellHeight(pos, layer);
        }

        #endregion

        #region 秘境相关的接口,建议一定要用一个前缀方便管理和查询接口

        /// <summary>
        /// 播放特效矩阵
        /// </summary>
        public int PlayEffect(int effectID, Vector3 position)
        {
            // The effect is moved to position after it starts; the return value is its handle, or
            // -1 when it fails to play.
            if (EffectSystemLocator.effectManager.PlayEffect(out EffectObject fxObj, effectID,
                0, 0, eParticleLifeEndEvent.Destroy))
            {
                fxObj.transform.position = position;
                return fxObj.Handle;
            }

            return -1;
        }

        public void SetEntityRootActive(bool flag)
        {
            if (m_GameMap != null)
            {
                // Shows or hides every entity parented by CreateRole together.
                m_GameMap.m_EntityContainer.gameObject.SetActive(flag);
            }
        }

        public int CreateRole(int modelId, int[] componets, string sortingLayer, float scale = 0.4f)
        {
            // The HexRoleBase is registered under the entity's GUID so the move methods can find
            // it. A GUID that is already registered makes Add throw.
            Entity entity = EntityManager.Instance.AddEntity(modelId, componets, sortingLayer, scale);
            HexRoleBase roleBase = entity.gameObject.AddComponent<HexRoleBase>();
            m_TilemapObjects.Add(entity.GUID, roleBase);
            if (m_GameMap != null)
            {
                // Roles created before a map exists keep their default parent.
                entity.transform.SetParent(m_GameMap.m_EntityContainer);
            }
            return entity.GUID;
        }

        public Entity GetRole(int GUID)
        {
            Entity entity = EntityManager.Instance.GetEntity(GUID);
            if(entity != null)
            {
                return entity;
            }
            return null;
        }

        public void SetRoleSprite(int GUID, string abName, string assetName, float offsetX = 0, float offsetY = 0)
        {
            Entity entity = EntityManager.Instance.GetEntity(GUID);
            if(entity != null)
            {
                // Assumes a HexRoleBase on the entity, as CreateRole adds.
                entity.gameObject.GetComponent<HexRoleBase>().SetSprite(abName, assetName, offsetX, offsetY);
            }

        }

        public List<Vector3> GetMovePath(Vector3Int beginpos, Vector3Int endpos, int steps, HexMapLayer layer)
        {
            // Both ends are shifted into stored coordinates; equal ends return null without a
            // search.
            beginpos = GetRoomPos(beginpos, layer);
            endpos = GetRoomPos(endpos, layer);
            if (beginpos == endpos)
            {
                return null;
            }
            var carriage = HexagonalAStar.FindPath(beginpos, endpos);
            if (carriage != null)
            {
                List<Vector3> movepath = new List<Vector3>();
                foreach (var tempPath in carriage)
                {
                    movepath.Add(GetRoomOriPos(tempPath, layer));
                }
                int count;
                // steps of 0 or less keeps the whole path. Otherwise the first steps+1 points are
                // kept, so steps 3 on a 10-point path gives 4 points, and a 2-point path stays at
                // 2.
                if (steps <= 0)
                {
                    count = movepath.Count;
                } 
                else
                {
                    count = Math.Min(steps + 1, movepath.Count);
                }
                return movepath.GetRange(0, count);
            }
            return null;
        }

        public Sequence PlayMoveTo(int GUID, Vector3[] path, int perSteps, Action callback,
            Action<Vector3, int> pointCallBack, HexMapLayer mapLayer, Action<Vector3> beginCallBack, Action<Vector3> prepareCallBack)
        {
            if (path != null)
            {
                if (GetTilemapObject(GUID, out HexRoleBase roleBase))
                {
                    // The move speed always comes from base config row 1.
                    secretscenebaseconfig item = baseconfig.Get(1); //写死了基础属性表,id=1
                    return roleBase.MoveToPath(path, perSteps, item.entity_move_speed, callback, pointCallBack,
                    mapLayer, beginCallBack, prepareCallBack);
                }
            }
            // Returns null when the path is null or the guid has no HexRoleBase.
            return null;
        }

        public void ResumeMove(int GUID)
        {
            // Does nothing when the guid has no HexRoleBase.
            if(GetTilemapObject(GUID,out HexRoleBase roleBase))
            {
                roleBase.ResumeMove();
            }
        }

        public void PauseMove(int GUID)
        {
            // Does nothing when the guid has no HexRoleBase.
            if(GetTilemapObject(GUID,out HexRoleBase roleBase))
            {
                roleBase.PauseMove();
            }
        }

        public void StopMove(int GUID)
        {
            // Does nothing when the guid has no HexRoleBase.
            if (GetTilemapObject(GUID, out HexRoleBase roleBase))
            {
                roleBase.StopMove();
            }
        }

        public void SetPosition(int GUID, Vector3Int pos, HexMapLayer mapLayer = HexMapLayer.Ground)
        {
            // A registered object positions itself on the layer. Otherwise an entity with this
            // GUID is moved to the cell's world centre, height included.
            if (GetTilemapObject(GUID, out HexTilemapObject roleBase))
            {
                roleBase.SetPosition(pos, mapLayer);
            }  
            else
            {
                Entity entity = EntityManager.Instance.GetEntity(GUID);
                if (entity != null)
                {
                    entity.transform.position = GetCellCenterWorld(pos, mapLayer);
                }
            }
        }

        public void SetScale(int GUID, Vector3 scale)
        {
            // Only registered objects are scaled; unknown guids are ignored.
            if (GetTilemapObject(GUID, out HexTilemapObject obj))
            {
                obj.SetScale(scale);
            }
        }
        #endregion
    }
}
