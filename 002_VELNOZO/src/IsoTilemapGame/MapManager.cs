/*
 * Keeps the shared state of an isometric tilemap game in static dictionaries: loaded game maps
 * keyed by map id, loaded tiles keyed by tile id, per-layer cell style values, and tilemap objects
 * keyed by entity GUID with a second index by object type. Init must run first because it fills
 * the setting and the config tables that most other methods read, and AddCamera must run before
 * any screen-point query. AddMap loads a scene asset and registers its GameMap only inside the
 * load callback, so methods that index m_GameMapDict directly throw for a map id that has not
 * finished loading. The Create methods build an entity through EntityManager, attach a
 * TilemapObject-derived component and register it under the entity GUID; RemoveTilemapObject,
 * RemoveMap and ClearMap undo that registration. Placement methods record cover and aisle state in
 * each cell's GameCellData, and drawing methods paint tiles and update the cells' cover flags.
 */
using System.Collections.Generic;
using Common;
using ConfigData;
using VELNOZO;
using EntitySystem;
using Lua;
using UnityEngine;
using UnityEngine.Tilemaps;
using System.Linq;
using Colorful;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Newtonsoft.Json.Linq;

namespace IsoTilemapGame
{
    /// <summary>
    /// Every member is static, so all maps share one object registry, one tile cache and one
    /// camera; per-map data is reached by map id through m_GameMapDict.
    /// </summary>
    public static class MapManager
    {
        /// <summary>
        /// Filled only in AddMap's load callback and emptied by RemoveMap and ClearMap; most
        /// lookups use the indexer, so an unknown map id throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<int, GameMap> m_GameMapDict = new Dictionary<int, GameMap>();
        /// <summary>
        /// An entry is added as soon as LoadTile is called, before its asset has arrived, so its
        /// instance can still be null and GetTile then returns null.
        /// </summary>
        private static readonly Dictionary<int, TileLoadData> m_TileDictionary = new Dictionary<int, TileLoadData>();
        /// <summary>
        /// Maps a tile id to every cell position reported through RecordCellTileId;
        /// ReplaceTileInLayer reads it, and ClearCellTileId empties it.
        /// </summary>
        private static readonly Dictionary<int, List<Vector3Int>> m_CellTileIdDictionary = new Dictionary<int, List<Vector3Int>>();
        private static readonly Dictionary<int, TilemapObject> m_TilemapObjects = new Dictionary<int, TilemapObject>();
        /// <summary>
        /// Secondary index of m_TilemapObjects grouped by objectType; AddTilemapObject and
        /// RemoveTilemapObject keep both in step, and ClearMap clears both.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<int, TilemapObject>> m_TilemapObjectTypeDict = new Dictionary<int, Dictionary<int, TilemapObject>>();
        private static readonly Dictionary<Vector3Int, int> m_LinkTileDatas = new Dictionary<Vector3Int, int>();
        private static readonly Dictionary<int, int> m_roadStyleLayers = new Dictionary<int, int>();
        /// <summary>
        /// One holder per map id for the scene asset that AddMap loaded; RemoveAssetRef releases
        /// the reference but leaves the holder in place for reuse.
        /// </summary>
        private static readonly Dictionary<int, AssetRefHolder> m_SceneHolders = new Dictionary<int, AssetRefHolder>();

        private static Camera m_MapCamera;
        private static IsoCameraControl m_CameraControl;
        /// <summary>
        /// Taken from the instantiated camera in AddCamera and handed to every created entity; it
        /// stays null until AddCamera has run.
        /// </summary>
        private static CullableManager m_CullableManager;

        /// <summary>
        /// Maps an object type to a config type; GetObjectConfigType returns -1 for a type that was
        /// never set.
        /// </summary>
        private static readonly Dictionary<int, int> m_ObjCfgTypeData = new Dictionary<int, int>();
        /// <summary>
        /// Per-layer style values keyed by cell position; a position with no entry reads as style 1
        /// everywhere in this class.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<Vector3Int, int>> m_MapStyleData = new Dictionary<int, Dictionary<Vector3Int, int>>();


        /// <summary>
        /// A map id that already has a holder gets its asset reference replaced instead of a second
        /// holder being added, so a reloaded map reuses the same holder.
        /// </summary>
        public static void AddAssetRef(int id, IAssetRef assetRef)
        {
            if (m_SceneHolders.TryGetValue(id, out var holder))
            {
                holder.assetRef = assetRef;
                return;
            }

            holder = new AssetRefGameObjectLoader() { assetRef = assetRef };
            m_SceneHolders.Add(id, holder);
        }
        /// <summary>
        /// A positive id releases one map's reference; zero or a negative id releases every holder,
        /// which ClearMap relies on by passing -1.
        /// </summary>
        public static void RemoveAssetRef(int id)
        {
            if (id > 0)
            {
                if (m_SceneHolders.TryGetValue(id, out var holder))
                {
                    holder.assetRef = null;
                    return;
                }

            }
            else
            {
                // Holders are emptied, not removed, so a later AddAssetRef for the same id takes
                // the reuse path.
                foreach (var holder in m_SceneHolders.Values)
                {
                    holder.assetRef = null;
                }
            }
        }

        /// <summary>
        /// Stored as (left, top, right, bottom) in x, y, z, w; GetCameraClampPos clamps x between x
        /// and z and clamps y between w and y.
        /// </summary>
        public static Vector4 moveCameraBorder { get; private set; }
        public static Vector4 dragCameraBorder { get; private set; }
        public static Vector4 objectScreenBorder { get; private set; }
        public static Dictionary<int, TilemapObject> TilemapObjects
        {
            get { return m_TilemapObjects; }
        }

        /// <summary>
        /// AddMap's load callback returns early while this is false, so the loaded map is neither
        /// instantiated nor registered.
        /// </summary>
        public static bool isInGameState;

        /// <summary>
        /// When true, CheckCellInRange limits placement, movement and drawing checks to the
        /// inclusive rectangle between the two positions below.
        /// </summary>
        public static bool bCheckRangeCell;

        public static Vector3Int cellCheckRangeBeginPos;

        public static Vector3Int cellCheckRangeEndPos;

        /// <summary>
        /// True only while GetCellTileIdByLayer runs its RefreshAllTiles call, and false again
        /// before that method returns.
        /// </summary>
        public static bool isRecordData { get; private set; }

        public static IsoGameSetting setting { get; private set; }

        public static IsoAstarConfig defaultAStarConfig { get; private set; }

        public static RawDataIntDictionary<monijybuildconfig> buildingConfig { get; private set; }

        public static RawDataIntDictionary<monijyrandomitemconfig> sundriseConfig { get; private set; }

        public static RawDataIntDictionary<discipleflyconfig> flyConfig { get; private set; }

        public static RawDataIntDictionary<disciplepostflyconfig> postFlyConfig { get; private set; }

        public static RawDataIntDictionary<roadstyleconfig> roadConfig { get; private set; }

        public static RawDataIntDictionary<mountainsceneconfig> loadSceneConfig { get; private set; }

        public static RawDataIntDictionary<buildinglayoutconfig> buildingLayoutConfig { get; private set; }

        public static RawDataIntDictionary<decorationconfig> decorationConfig { get; private set; }

        public static RawDataIntDictionary<astarconfig> aStarConfig { get; private set; }

        public static RawDataIntDictionary<conditionconfig> conditionConfig { get; private set; }
        /// <summary>
        /// Must run before any other call: it stores the setting used by AddTileMap, AddMap and
        /// AddCamera, builds every config table, and creates the shared Tile that DrawBuffArea
        /// reuses.
        /// </summary>
        public static void Init(IsoGameSetting s)
        {
            setting = s;
            buildingConfig = monijybuildconfig.CreateRawDataIntDictionary();
            sundriseConfig = monijyrandomitemconfig.CreateRawDataIntDictionary();
            flyConfig = discipleflyconfig.CreateRawDataIntDictionary();
            postFlyConfig = disciplepostflyconfig.CreateRawDataIntDictionary();
            roadConfig = roadstyleconfig.CreateRawDataIntDictionary();
            m_AreaTile = ScriptableObject.CreateInstance<Tile>();
            loadSceneConfig = mountainsceneconfig.CreateRawDataIntDictionary();
            buildingLayoutConfig = buildinglayoutconfig.CreateRawDataIntDictionary();
            decorationConfig = decorationconfig.CreateRawDataIntDictionary();
            aStarConfig = astarconfig.CreateRawDataIntDictionary();
            conditionConfig = conditionconfig.CreateRawDataIntDictionary();
        }

        /// <summary>
        /// Releases every loaded tile's asset reference and forgets the tiles, so a later LoadTile
        /// with the same id loads again; maps, objects and style data are untouched.
        /// </summary>
        public static void OnDestroy()
        {
            foreach (var data in m_TileDictionary)
            {
                var t = data.Value;
                if (t != null && t.holder != null)
                {
                    t.holder.assetRef = null;
                }
            }

            m_TileDictionary.Clear();
        }

        /// <summary>
        /// Creates and stores an empty dictionary the first time a layer is asked for, so the style
        /// methods below never see a missing layer.
        /// </summary>
        private static Dictionary<Vector3Int, int> GetMapStyleDataByLayer(int layer)
        {
            Dictionary<Vector3Int, int> styleData;
            if (m_MapStyleData.ContainsKey(layer))
            {
                styleData = m_MapStyleData[layer];
            }
            else
            {
                styleData = new Dictionary<Vector3Int, int>();
                m_MapStyleData.Add(layer, styleData);
            }
            return styleData;
        }

        /// <summary>
        /// Copies one style value per listed position from layer slayer to layer dlayer; a position
        /// with no source entry is written as 1, so afterwards dlayer has an explicit entry for
        /// every listed position.
        /// </summary>
        public static void CopyStyleDataTo(List<Vector3Int> posList, int slayer, int dlayer)
        {
            var sdata = GetMapStyleDataByLayer(slayer);
            var ddata = GetMapStyleDataByLayer(dlayer);
            foreach (var pos in posList)
            {
                if (!sdata.TryGetValue(pos, out int style))
                {
                    style = 1;
                }
                if (ddata.ContainsKey(pos))
                {
                    ddata[pos] = style;
                }else{
                    ddata.Add(pos, style);
                }
            }
        }

        /// <summary>
        /// datas is a flat run of quadruples (x, y, z, style); for example {2, 3, 0, 5, 4, 4, 0, 2}
        /// sets (2,3,0) to 5 and (4,4,0) to 2, overwriting earlier values.
        /// </summary>
        public static void SetMapCellStyle(int layer, int[] datas)
        {
            var styleData = GetMapStyleDataByLayer(layer);
            for (int i = 0, imax = datas.Length; i < imax; i += 4)
            {
                var pos = new Vector3Int(datas[i], datas[i + 1], datas[i + 2]);
                if (styleData.ContainsKey(pos))
                {
                    styleData[pos] = datas[i + 3];
                }
                else { styleData.Add(pos, datas[i + 3]); }
            }
        }

        /// <summary>
        /// Returns one style per position in posList, in the same order, with 1 for positions that
        /// have no entry.
        /// </summary>
        public static int[] GetMapCellStyle(int layer, List<Vector3Int> posList)
        {
            var styleData = GetMapStyleDataByLayer(layer);
            var list = new List<int>();
            foreach (var pos in posList)
            {
                if (!styleData.TryGetValue(pos, out int style))
                {
                    style = 1;
                }
                list.Add(style);
            }
            return list.ToArray();
        }

        public static int GetMapCellStyleInPos(int layer, Vector3Int pos)
        {
            var styleData = GetMapStyleDataByLayer(layer);
            if (!styleData.TryGetValue(pos, out int style))
            {
                return 1;
            }
            return style;
        }

        public static void SetMapCellStyleInPos(int layer, Vector3Int pos, int style)
        {
            var styleData = GetMapStyleDataByLayer(layer);
            if (styleData.ContainsKey(pos))
            {
                styleData[pos] = style;
            }
            else
            { styleData.Add(pos, style); }
        }

        /// <summary>
        /// Empties the layer's dictionary but keeps it registered; a layer that was never used is
        /// left alone instead of being created.
        /// </summary>
        public static void ClearMapCellStyle(int layer)
        {
            if (m_MapStyleData.TryGetValue(layer, out var styleData))
            {
                styleData.Clear();
            }
        }

        public static void SetObjectConfigType(int otype, int ctype)
        {
            if (m_ObjCfgTypeData.ContainsKey(otype))
            {
                m_ObjCfgTypeData[otype] = ctype;
            }
            else
            {
                m_ObjCfgTypeData.Add(otype, ctype);
            }
        }

        public static int GetObjectConfigType(int otype)
        {
            if (m_ObjCfgTypeData.TryGetValue(otype, out int ctype))
            {
                return ctype;
            }

            return -1;
        }

        /// <summary>
        /// Reads through setting, so Init must have run.
        /// </summary>
        public static void SetDefaultAStarConfig(int id)
        {
            defaultAStarConfig = setting.GetAStarConfig(id);
        }

        /// <summary>
        /// The map must already be registered by AddMap; the renderer prefab chosen by tId is
        /// copied under the map, mode is cast straight to TilemapRenderer.Mode, and a TilemapInfo
        /// carrying the layer number is added before the Tilemap is registered with the GameMap
        /// under that layer.
        /// </summary>
        public static void AddTileMap(int mapId, string name, string sortingLayer, int layer, int mode = 0, int tId = 0, int order = 0)
        {
            var map = m_GameMapDict[mapId];
            var renderer = UnityEngine.Object.Instantiate(setting.GetTilemapRenderer(tId), map.transform);
            renderer.gameObject.name = name;
            renderer.mode = (TilemapRenderer.Mode)mode;
            renderer.sortingLayerName = sortingLayer;
            renderer.sortingOrder = order;
            var info = renderer.gameObject.AddComponent<TilemapInfo>();
            info.mapLayer = layer;
            var tilemap = renderer.GetComponent<Tilemap>();
            map.AddMap(tilemap, layer);
        }

        /// <summary>
        /// Looks the component up by type name on the layer's tilemap GameObject and returns null
        /// when none matches.
        /// </summary>
        public static Component GetTilemapComponent(int mapId, string name, int layer)
        {
            return m_GameMapDict[mapId].GetMap(layer).GetComponent(name);
        }

        /// <summary>
        /// Returns -1 when the camera is missing or disabled; a 2D physics hit at the touched world
        /// point decides alone, giving its Entity GUID or -1, and only without a collider are
        /// tilemap objects tested from highest SortingID down, the first RayHit winning.
        /// </summary>
        public static int SelectObjectInMap(Vector2 pos)
        {
            if (!m_MapCamera || !m_MapCamera.enabled)
                return -1;

            var p = m_MapCamera.ScreenToWorldPoint(pos);
            var hit = Physics2D.Raycast(p, Vector2.zero);

            if (hit.collider != null)
            {
                var entity = hit.collider.GetComponent<Entity>();
                if (entity)
                {
                    return entity.GUID;
                }

                return -1;
            }

            // The objects are re-sorted on every call, so the cost grows with the number of
            // registered objects.
            var objs =
                from obj in m_TilemapObjects
                orderby obj.Value.entity.SortingID() descending
                select obj;
            foreach (var obj in objs)
            {
                if (obj.Value.RayHit(p, m_MapCamera.ScreenPointToRay(pos)))
                {
                    return obj.Value.entity.GUID;
                }
            }

            return -1;
        }

        /// <summary>
        /// Like SelectObjectInMap but collects every hit: a collider's Entity GUID comes first,
        /// followed by each tilemap object whose RayHit succeeds in descending SortingID order; a
        /// missing camera or a collider without an Entity yields the single-element list {-1}.
        /// </summary>
        public static List<int> SelectObjectListInMap(Vector2 pos)
        {
            var ret = new List<int>();
            if (!m_MapCamera || !m_MapCamera.enabled)
            {
                ret.Add(-1);
                return ret;
            }

            var p = m_MapCamera.ScreenToWorldPoint(pos);
            var hit = Physics2D.Raycast(p, Vector2.zero);

            if (hit.collider != null)
            {
                var entity = hit.collider.GetComponent<Entity>();
                if (entity)
                {
                    ret.Add(entity.GUID);
                }
                else
                {
                    ret.Add(-1);
                    return ret;
                }
            }

            var objs =
                from obj in m_TilemapObjects
                orderby obj.Value.entity.SortingID() descending
                select obj;
            foreach (var obj in objs)
            {
                if (obj.Value.RayHit(p, m_MapCamera.ScreenPointToRay(pos)))
                {
                    ret.Add(obj.Value.entity.GUID);
                }
            }

            return ret;
        }

        /// <summary>
        /// Tilemap ray hits come first here and the physics hit is appended after them unless its
        /// GUID is already listed; returns null without an enabled camera and an empty list when
        /// nothing is hit.
        /// </summary>
        public static List<int> RayHitObjectsInMap(Vector2 pos)
        {
            if (!m_MapCamera || !m_MapCamera.enabled)
                return null;

            var p = m_MapCamera.ScreenToWorldPoint(pos);
            var objs =
                from obj in m_TilemapObjects
                orderby obj.Value.entity.SortingID() descending
                select obj;

            var list = new List<int>();
            foreach (var obj in objs)
            {
                if (obj.Value.RayHit(p, m_MapCamera.ScreenPointToRay(pos)))
                {
                    list.Add(obj.Value.entity.GUID);
                }
            }

            var hit = Physics2D.Raycast(p, Vector2.zero);
            if (hit.collider != null)
            {
                var entity = hit.collider.GetComponent<Entity>();
                if (entity && !list.Contains(entity.GUID))
                {
                    list.Add(entity.GUID);
                }
            }

            return list;
        }

        /// <summary>
        /// Converts on layer 0 with z set to 0, then reads the area id of that cell.
        /// </summary>
        public static int GetAreaIDByScreenPoint(int mapId, Vector2 spos)
        {
            var cell = ScreenPointToCell(mapId, spos);
            return GetAreaID(mapId, cell);
        }

        /// <summary>
        /// -1 means the cell has no data in the map.
        /// </summary>
        public static int GetAreaID(int mapId, Vector3Int pos)
        {
            if (m_GameMapDict[mapId].GetCellData(pos, out var data))
            {
                return data.areaID;
            }

            return -1;
        }
        public static void LoadSundriseByArea(int mapId, int areaId, OnSundriseCreate_Delegate onSundriseCreate)
        {
            m_GameMapDict[mapId].LoadSundriseByArea(areaId, onSundriseCreate);
        }

        public static void LoadAllLockSundrise(int mapId, OnSundriseCreate_Delegate onSundriseCreate)
        {
            m_GameMapDict[mapId].LoadAllLockSundrise(onSundriseCreate);
        }

        /// <summary>
        /// An otype of -1 shows or hides every registered object; any other value affects only
        /// objects whose objectType matches.
        /// </summary>
        public static void SetObjectDisplay(int otype, bool bShow)
        {
            if (otype == -1)
            {
                foreach (var tilemapObject in m_TilemapObjects.Values)
                    tilemapObject.gameObject.SetActive(bShow);
            }
            else
            {
                var q =
                    from obj in m_TilemapObjects.Values
                    where obj.objectType == otype
                    select obj;

                foreach (var tilemapObject in q)
                    tilemapObject.gameObject.SetActive(bShow);
            }
        }

        /// <summary>
        /// Returns the entity GUID, which is the key under which the role is registered and the id
        /// later passed to RemoveTilemapObject and the lookup methods.
        /// </summary>
        public static int CreateRole(int otype, int cfgId, int modelId, int[] slots, string sortingLayer, float scale = 0.4f, int mapId = 1, Vector3Int pos = default, Vector3 offset = default, System.Action action = null, bool small = false)
        {
            var entity = EntityManager.Instance.AddEntity(modelId, slots, sortingLayer, scale, false, action, small);
            // Gives the entity the culling manager taken from the map camera, which is null if
            // AddCamera has not run yet.
            entity.SetCullableManager(m_CullableManager);
            var role = entity.gameObject.AddComponent<RoleBase>();
            // Init receives the numeric sorting layer id, while the entity above was created with
            // the layer name.
            var sortingLayerId = SortingLayer.NameToID(sortingLayer);
            role.Init(otype, mapId, cfgId, sortingLayerId, offset, pos);
            AddTilemapObject(entity.GUID, role);
            // The entity is linked to its tile object only after registration, so the GUID is
            // already resolvable when SetTile runs.
            entity.SetTile(role);
            return entity.GUID;
        }

        public static void FlushRoleColor(int otype, Color color)
        {
            foreach (var obj in m_TilemapObjects)
            {
                var entity = obj.Value.entity;
                var type = obj.Value.objectType;
                if (type == otype)
                {
                    entity.FadeToColor(color, 0);
                }
            }
        }

        /// <summary>
        /// Passes -1 as the config id because plain tilemap objects are created without a config
        /// row.
        /// </summary>
        public static int CreateTilemapObject(int otype, int modelId, int[] slots, string sortingLayer, float scale = 0.4f, int mapId = 1, Vector3Int pos = default, Vector3 offset = default)
        {
            var entity = EntityManager.Instance.AddEntity(modelId, slots, sortingLayer, scale);
            entity.SetCullableManager(m_CullableManager);
            var sortingLayerId = SortingLayer.NameToID(sortingLayer);
            var obj = entity.gameObject.AddComponent<TilemapObject>();
            obj.Init(otype, mapId, -1, sortingLayerId, offset, pos);
            AddTilemapObject(entity.GUID, obj);
            entity.SetTile(obj);
            return entity.GUID;
        }

        /// <summary>
        /// Flip is applied before Place, so the placement check sees the final orientation; a
        /// failed Place only logs a warning, and the object stays registered and its GUID is still
        /// returned.
        /// </summary>
        public static int CreatePlaceObject(int otype, int cfgId, int modelId, int[] slots, string sortingLayer, bool flip = false, float scale = 0.4f, int mapId = 1, Vector3Int pos = default, Vector3 offset = default, int pCfgId = -1, System.Action aciton = null)
        {
            var entity = EntityManager.Instance.AddEntity(modelId, slots, sortingLayer, scale, false, aciton);
            entity.SetCullableManager(m_CullableManager);
            var sortingLayerId = SortingLayer.NameToID(sortingLayer);
            var obj = entity.gameObject.AddComponent<PlaceObject>();
            obj.Init(otype, mapId, cfgId, sortingLayerId, offset, pos);
            AddTilemapObject(entity.GUID, obj);
            entity.SetTile(obj);
            if (flip)
            {
                obj.Flip();
            }

            if (!obj.Place(pCfgId))
            {
                Debug.LogWarning($"ID为{cfgId}的放置物无法摆放，请检查配置是否正确！ 地图：{mapId} 坐标：{obj.position} 检测ID：{pCfgId}");
            }
            return entity.GUID;
        }

        /// <summary>
        /// When isPlace is false the building is put into preview mode before registration and
        /// neither flipped nor placed; otherwise it is flipped if asked and then placed, with a
        /// failure only logged.
        /// </summary>
        public static int CreateBuilding(int otype, int cfgId, int modelId, int[] slots, string sortingLayer, bool isPlace = true, bool flip = false, float scale = 0.4f, int mapId = 1, Vector3Int pos = default, Vector3 offset = default, int pCfgId = -1, System.Action action = null)
        {
            var entity = EntityManager.Instance.AddEntity(modelId, slots, sortingLayer, scale, false, action);
            entity.SetCullableManager(m_CullableManager);
            var sortingLayerId = SortingLayer.NameToID(sortingLayer);

            BuildingObject obj;
            var data = buildingConfig.Get(cfgId);
            // An etype of 2 in the building config selects the LayoutBuilding component; every
            // other value gets a plain BuildingObject.
            if (data.etype == 2)
            {
                obj = entity.gameObject.AddComponent<LayoutBuilding>();
            }
            else
            {
                obj = entity.gameObject.AddComponent<BuildingObject>();
            }

            obj.Init(otype, mapId, cfgId, sortingLayerId, offset, pos);
            // Stored on the object so PickUpInMap can later decide whether missing cell data is
            // worth logging.
            obj.placeCheckID = pCfgId;
            if (!isPlace)
            {
                obj.SetPreview();
            }
            AddTilemapObject(entity.GUID, obj);
            entity.SetTile(obj);
            if (isPlace)
            {
                if (flip)
                {
                    obj.Flip();
                }

                if (!obj.Place(pCfgId))
                {
                    Debug.LogWarning($"ID为{cfgId}的建筑无法摆放，请检查配置是否正确！ 地图：{mapId} 坐标：{obj.position} 检测ID：{pCfgId}");
                }
            }
            return entity.GUID;
        }

        /// <summary>
        /// Dictionary.Add throws if the GUID is already registered, while the per-type index uses
        /// the indexer and would simply overwrite.
        /// </summary>
        private static void AddTilemapObject(int guid, TilemapObject obj)
        {
            m_TilemapObjects.Add(guid, obj);
            if (m_TilemapObjectTypeDict.ContainsKey(obj.objectType))
            {
                var typeObjs = m_TilemapObjectTypeDict[obj.objectType];
                typeObjs[guid] = obj;
            }
            else
            {
                var typeObjs = new Dictionary<int, TilemapObject>();
                typeObjs[guid] = obj;
                m_TilemapObjectTypeDict[obj.objectType] = typeObjs;
            }

        }

        /// <summary>
        /// Unregisters the object from both indexes, and if the entity still exists detaches the
        /// tile component, calls OnRemove and destroys that component; the entity itself is removed
        /// only when removeEntity is true, so passing false keeps its GameObject alive without map
        /// registration.
        /// </summary>
        public static void RemoveTilemapObject(int guid, bool removeEntity = true)
        {
            TilemapObject obj = null;
            if (m_TilemapObjects.TryGetValue(guid, out obj))
            {
                m_TilemapObjects.Remove(guid);
                if (m_TilemapObjectTypeDict.TryGetValue(obj.objectType, out var typeObjs))
                {
                    typeObjs.Remove(guid);
                }
                var entity = EntityManager.Instance.GetEntity(guid);
                if (entity != null)
                {
                    entity.RemoveTile(obj);
                    obj.OnRemove();
                    UnityEngine.Object.Destroy(obj);
                }

                if (removeEntity)
                {
                    EntityManager.Instance.RemoveEntity(guid);
                }
            }
        }

        /// <summary>
        /// Returns false and a null object for an unknown GUID.
        /// </summary>
        public static bool GetTilemapObject(int guid, out TilemapObject obj)
        {
            return m_TilemapObjects.TryGetValue(guid, out obj);
        }

        /// <summary>
        /// Returns true for any registered GUID even when the object is not a T, in which case obj
        /// is null, so callers must test obj as well as the result.
        /// </summary>
        public static bool GetTilemapObject<T>(int guid, out T obj) where T : TilemapObject
        {
            if (m_TilemapObjects.TryGetValue(guid, out var tobj))
            {
                obj = tobj as T;
                return true;
            }

            obj = default;
            return false;
        }

        /// <summary>
        /// 记录所有cell的tileid
        /// </summary>
        public static void GetCellTileIdByLayer(int mapId, int layer)
        {
            // The flag is raised only for the span of the synchronous refresh and lowered right
            // after it.
            isRecordData = true;
            m_GameMapDict[mapId].GetMap(layer).RefreshAllTiles();
            isRecordData = false;
        }

        public static void ClearCellTileId()
        {
            m_CellTileIdDictionary.Clear();
        }

        /// <summary>
        /// Positions are appended without a duplicate check, so refreshing the same cell twice
        /// records it twice.
        /// </summary>
        public static void RecordCellTileId(Vector3Int pos, int id)
        {
            if (m_CellTileIdDictionary.TryGetValue(id, out var list))
            {
                list.Add(pos);
            }
            else
            {
                list = new List<Vector3Int>
                {
                    pos
                };
                m_CellTileIdDictionary.Add(id, list);
            }
        }

        /// <summary>
        /// Every position recorded for tile sId gets tile tId in one SetTiles call; if tId has not
        /// loaded, GetTile returns null and those cells are cleared, and the recorded positions are
        /// not moved to tId.
        /// </summary>
        public static void ReplaceTileInLayer(int mapId, int layer, int sId, int tId)
        {
            if (m_CellTileIdDictionary.TryGetValue(sId, out var list))
            {
                var tile = GetTile(tId);
                int num = list.Count;
                var tiles = new TileBase[num];
                for (int i = 0; i < num; i++)
                {
                    tiles[i] = tile;
                }
                m_GameMapDict[mapId].GetMap(layer).SetTiles(list.ToArray(), tiles);
            }
        }

        /// <summary>
        /// Tints every cell of the area on the given layer; GetAreaDatas decides which cells belong
        /// to the area.
        /// </summary>
        public static void SetCellColorInArea(int mapId, int areaId, Color color, int layer)
        {
            var map = m_GameMapDict[mapId].GetMap(layer);
            foreach (var cell in GetAreaDatas(mapId, areaId))
            {
                map.SetColor(cell.position, color);
            }
        }

        /// <summary>
        /// A tile id that is already known, even one still loading, is ignored; the entry is stored
        /// after the load request, and because the callback writes into the captured data object, a
        /// load that completes at once still fills the stored entry.
        /// </summary>
        public static void LoadTile(string abName, string assetName, int tileId, bool syncAsset = true)
        {
            if (m_TileDictionary.ContainsKey(tileId)) return;
            var data = new TileLoadData { loading = true };
            AssetLoader.LoadAsset<TileBase>(null, abName, assetName, syncAsset, 0, (args, sp, assetRef) =>
            {
                data.instance = sp;
                data.holder = new AssetRefGameObjectLoader() { assetRef = assetRef };
                data.loading = false;
            }, null, eABLoadPriority.Low);

            m_TileDictionary.Add(tileId, data);
        }

        public static TileBase GetTile(int tileId)
        {
            if (!m_TileDictionary.TryGetValue(tileId, out var t))
                return null;

            return t.instance;
        }

        public static void SetAreaUnlockStatus(int mapId, int areaId, bool unlock)
        {
            m_GameMapDict[mapId].SetAreaUnlockStatus(areaId, unlock);
        }

        public static bool IsAreaUnlock(int mapId, int areaId)
        {
            return m_GameMapDict[mapId].IsAreaUnlock(areaId);
        }

        /// <summary>
        /// Builds the map root GameObject at the config position with a Grid and a GameMap right
        /// away, but registers the map only after the scene asset arrives; jsonData may override
        /// the asset bundle and asset names, and an empty or missing value keeps the config's name.
        /// </summary>
        public static void AddMap(int mapId, System.Action callback, string jsonData, bool syncAsset = true)
        {
            var dict = loadSceneConfig.Get(mapId);
            var go = new GameObject(dict.name);
            go.transform.position = new Vector3(dict.pos[0], dict.pos[1], dict.pos[2]);

            var grid = go.AddComponent<Grid>();
            grid.cellSize = setting.cellSize;
            grid.cellLayout = setting.cellLayout;
            var map = go.AddComponent<GameMap>();

            var abName = dict.abName;
            var assetName = dict.assetName;
            if (!string.IsNullOrEmpty(jsonData))
            {
                var json = JObject.Parse(jsonData);

                // A missing key gives null through the null-conditional call, and the coalesce
                // turns that into an empty string so the check below keeps the config name.
                var newabName = json["abName"]?.Value<string>() ?? "";
                if (!string.IsNullOrEmpty(newabName))
                {
                    abName = newabName;
                }

                var newassetName = json["assetName"]?.Value<string>();
                if (!string.IsNullOrEmpty(newassetName))
                {
                    assetName = newassetName;
                }

            }

            // Inside the callback the surface data is set on the map before map.Init runs, and the
            // map is registered before the caller's callback fires, so the callback can already
            // use the map id; registering the same map id twice throws in Dictionary.Add.
            AssetLoader.LoadAssetAsGameObject(null, abName, assetName, syncAsset, 0, (args, sp, assetRef) =>
            {
                if (!isInGameState)
                    return;
                
                AddAssetRef(mapId, assetRef);
                var instance = UnityEngine.Object.Instantiate(sp);
                var manager = instance.GetComponent<SurfaceManager>();
                map.surfaceManager = manager;
                manager.dataTile.InitConfig();
                map.dataTile = manager.dataTile;
                map.AddData(manager.GetMapData());

                instance.transform.parent = map.transform;
                instance.transform.localPosition = Vector3.zero;
                map.Init(mapId);
                m_GameMapDict.Add(mapId, map);
                callback();
            }, null, eABLoadPriority.Low);
        }

        /// <summary>
        /// GUIDs are gathered first because RemoveTilemapObject removes entries from
        /// m_TilemapObjects, and removing them while enumerating that dictionary would throw.
        /// </summary>
        public static void RemoveMap(int mapId)
        {
            List<int> guids = new List<int>();
            foreach (var item in m_TilemapObjects)
            {
                if (item.Value.mapId == mapId)
                {
                    guids.Add(item.Key);
                }
            }

            foreach (var guid in guids)
            {
                RemoveTilemapObject(guid);
            }

            if (m_GameMapDict.TryGetValue(mapId, out var map))
            {
                Object.Destroy(map.gameObject);
                m_GameMapDict.Remove(mapId);
                // A mapId of 0 or below makes RemoveAssetRef release every holder, not just this
                // map's.
                RemoveAssetRef(mapId);
            }
        }

        /// <summary>
        /// Does nothing while a camera exists; RemoveCamera destroys the camera without clearing
        /// the field, and Unity's null comparison treats the destroyed camera as null, so a later
        /// AddCamera creates a fresh one.
        /// </summary>
        public static void AddCamera()
        {
            if (m_MapCamera != null) return;

            var cam = UnityEngine.Object.Instantiate(setting.mapCamera);

            m_MapCamera = cam;
            m_CameraControl = cam.GetComponent<IsoCameraControl>();
            m_CullableManager = cam.GetComponent<CullableManager>();
            m_MapCamera.transparencySortMode = setting.mapCameraSortMode;
            m_MapCamera.transparencySortAxis = setting.mapCameraSortAxis;
            GameFrame.MainLogicCamera = cam;
            VELNOZOManager.Instance.SetSceneCanvasCamera(cam);
            // The culling manager is optional on the camera prefab and is only initialised when
            // present.
            m_CullableManager?.Init(cam, setting.cullingDisatance, setting.cullingCache, setting.cullingDelay);
        }

        public static void RemoveCamera()
        {
            if (m_MapCamera != null)
                UnityEngine.Object.Destroy(m_MapCamera.gameObject);
        }

        /// <summary>
        /// Removes every entity that has a registered tile object, clears both object indexes,
        /// destroys all map GameObjects and releases all scene asset references; tiles, style data
        /// and the camera stay.
        /// </summary>
        public static void ClearMap()
        {
            // Keys are copied first so the dictionary is not changed while the loop walks it.
            var keys = new List<int>(m_TilemapObjects.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                var k = keys[i];
                var entity = EntityManager.Instance.GetEntity(k);
                if (entity != null)
                {
                    var role = m_TilemapObjects[k];
                    entity.RemoveTile(role);
                    role.OnRemove();
                    UnityEngine.Object.Destroy(role);
                }

                // The entity is removed even when GetEntity found nothing.
                EntityManager.Instance.RemoveEntity(k);
            }

            m_TilemapObjects.Clear();
            m_TilemapObjectTypeDict.Clear();
            foreach (var map in m_GameMapDict.Values)
            {
                UnityEngine.Object.Destroy(map.gameObject);
            }

            m_GameMapDict.Clear();
            RemoveAssetRef(-1);
        }

        public static GameMap GetMap(int mapId)
        {
            return m_GameMapDict[mapId];
        }

        public static Camera GetCamera()
        {
            return m_MapCamera;
        }

        public static IsoCameraControl GetCameraControl()
        {
            return m_CameraControl;
        }

        public static void SetMoveCameraBorder(float left, float top, float right, float bottom)
        {
            moveCameraBorder = new Vector4(left, top, right, bottom);
        }

        public static void SetDragCameraBorder(float left, float top, float right, float bottom)
        {
            dragCameraBorder = new Vector4(left, top, right, bottom);
        }

        public static void SetObjectScreenBorder(float left, float top, float right, float bottom)
        {
            objectScreenBorder = new Vector4(left, top, right, bottom);
        }

        /// <summary>
        /// Example with border (left -10, top 5, right 10, bottom -5): position (12, -8, z) becomes
        /// (10, -5, z); z is never clamped.
        /// </summary>
        public static Vector3 GetCameraClampPos(Vector3 pos)
        {
            pos.x = Mathf.Clamp(pos.x, moveCameraBorder.x, moveCameraBorder.z);
            pos.y = Mathf.Clamp(pos.y, moveCameraBorder.w, moveCameraBorder.y);
            return pos;
        }

        /// <summary>
        /// Requires AddCamera to have run; snaps the camera back inside the move border.
        /// </summary>
        public static void CheckCameraPosition()
        {
            var pos = MapManager.GetCameraClampPos(m_MapCamera.transform.position);
            m_MapCamera.transform.position = pos;
        }
        /// <summary>
        /// The world point's z is zeroed before conversion so camera depth cannot shift the cell,
        /// and the result's z is then replaced by the caller's z.
        /// </summary>
        public static Vector3Int ScreenPointToCell(int mapId, Vector3 pos, int z = 0, int layer = 0)
        {
            Vector3 outPos = m_MapCamera.ScreenToWorldPoint(pos);
            outPos.z = 0;

            Vector3Int cellPos = m_GameMapDict[mapId].GetMap(layer).WorldToCell(outPos);
            cellPos.z = z;

            return cellPos;
        }

        public static Vector3Int WorldPointToCell(int mapId, Vector3 pos, int layer = 0)
        {
            return m_GameMapDict[mapId].GetMap(layer).WorldToCell(pos);
        }

        /// <summary>
        /// setting.cellPosOffset is added after the tilemap's own cell center, so both center
        /// methods return the shifted point.
        /// </summary>
        public static Vector3 GetCellCenterLocal(int mapId, Vector3Int pos, int layer = 0)
        {
            return m_GameMapDict[mapId].GetMap(layer).GetCellCenterLocal(pos) + setting.cellPosOffset;
        }

        public static Vector3 GetCellCenterWorld(int mapId, Vector3Int pos, int layer = 0)
        {
            return m_GameMapDict[mapId].GetMap(layer).GetCellCenterWorld(pos) + setting.cellPosOffset;
        }

        /// <summary>
        /// The prefab copy is parented to the layer's tilemap in local space and positioned on the
        /// cell, but it is not registered in m_TilemapObjects.
        /// </summary>
        public static TilemapObject CreateObjectInMap(int mapId, TilemapObject prefab, Vector3Int pos, int layer = 0)
        {
            var m = m_GameMapDict[mapId];
            var obj = UnityEngine.Object.Instantiate(prefab, m.GetMap(layer).transform, false);
            obj.SetPosition(pos);
            return obj;
        }

        #region 放置物

        /// <summary>
        /// Scans each cell of the object's outer rings up to range; when a cell carries cover
        /// objects and passes CheckCoverObjType, all its cover objects are collected, deduplicated
        /// by GUID, and returned flattened as guid, configId pairs, for example {12, 300, 15, 301}.
        /// </summary>
        public static List<int> GetNearbyPlaceObject(PlaceObject obj, int type, int range)
        {
            var coverDict = new Dictionary<int, PlaceObject>();
            var posList = obj.GetOuterRing(range);
            foreach (var pos in posList)
            {
                if (m_GameMapDict[obj.mapId].GetCellData(pos, out var data) && data.isCoverObject && data.CheckCoverObjType(type))
                {
                    foreach (var cObj in data.coverObjDict.Values)
                    {
                        var guid = cObj.GetGUID();
                        if (!coverDict.ContainsKey(guid))
                        {
                            coverDict.Add(guid, cObj);
                        }
                    }
                }
            }

            List<int> ret = new List<int>();
            foreach (var pair in coverDict)
            {
                ret.Add(pair.Key);
                ret.Add(pair.Value.configId);
            }
            return ret;
        }

        /// <summary>
        /// Returns the GUID of one cover object on the cell, or -1 when the cell has no data or no
        /// cover object.
        /// </summary>
        public static int GetCoverObjectByPos(int mapId, Vector3Int pos)
        {
            if (m_GameMapDict[mapId].GetCellData(pos, out var data) && data.isCoverObject)
            {
                return data.GetACoverObject().GetGUID();
            }
            return -1;
        }

        /// <summary>
        /// Keeps a position when any entry of ctArr passes CheckCoverValueEx; the break keeps a
        /// position from being added twice.
        /// </summary>
        public static List<Vector3Int> FilterPosByCoverType(int mapId, List<Vector3Int> posArr, int[] ctArr)
        {
            var list = new List<Vector3Int>();
            foreach (var pos in posArr)
            {
                if (m_GameMapDict[mapId].GetCellData(pos, out var data))
                {
                    foreach (var ct in ctArr)
                    {
                        if (data.CheckCoverValueEx(ct))
                        {
                            list.Add(pos);
                            break;
                        }
                    }
                }
            }
            return list;
        }


        /// <summary>
        /// Returns the cells of the object's outer rings that IsCanMove accepts, using the object's
        /// own checkInfo.
        /// </summary>
        public static List<Vector3Int> GetPlaceObjectNearbySpace(PlaceObject obj, int range, int cfgId = -1)
        {
            var list = new List<Vector3Int>();
            var posList = obj.GetOuterRing(range);
            foreach (var pos in posList)
            {
                var ret = IsCanMove(obj.mapId, pos, cfgId, obj.checkInfo);
                if (ret)
                {
                    list.Add(pos);
                }
            }
            return list;
        }

        /// <summary>
        /// Tests only x and y against the inclusive rectangle from spos to epos; a negative type
        /// accepts every object type.
        /// </summary>
        public static List<int> GetObjectInRange(Vector3Int spos, Vector3Int epos, int type)
        {
            List<int> objs = new List<int>();
            foreach (var obj in m_TilemapObjects.Values)
            {
                if (type >= 0 && obj.objectType != type)
                    continue;

                var pos = obj.position;
                if (pos.x >= spos.x && pos.x <= epos.x && pos.y >= spos.y && pos.y <= epos.y)
                {
                    objs.Add(obj.GetGUID());
                }
            }

            return objs;
        }

        /// <summary>
        /// Matches the full position including z, unlike GetObjectInRange.
        /// </summary>
        public static List<int> GetObjectByPos(Vector3Int pos, int type)
        {
            List<int> objs = new List<int>();
            foreach (var obj in m_TilemapObjects.Values)
            {
                if (type >= 0 && obj.objectType != type)
                    continue;

                if (obj.position == pos)
                {
                    objs.Add(obj.GetGUID());
                }
            }

            return objs;
        }

        /// <summary>
        /// Skipped for unplaced objects; the footprint is area.x by area.y cells starting at the
        /// object's position, on z 0.
        /// </summary>
        public static void UpdateCellCoverCheckListByObject(PlaceObject obj)
        {
            if (!obj.isPlace)
                return;

            var map = m_GameMapDict[obj.mapId];
            var ax = obj.area.x;
            var ay = obj.area.y;
            var px = obj.position.x;
            var py = obj.position.y;

            for (int i = 0; i < ax; i++)
            {
                for (int j = 0; j < ay; j++)
                {
                    var pos = new Vector3Int(px + i, py + j, 0);
                    if (map.GetCellData(pos, out var data))
                    {
                        data.SetCoverCheckList();
                    }
                }
            }
        }

        /// <summary>
        /// Adds or removes the object's cover registration over its footprint without touching
        /// aisle flags.
        /// </summary>
        public static void SetPlaceObjectCover(PlaceObject obj, bool bActive)
        {
            var map = m_GameMapDict[obj.mapId];
            var ax = obj.area.x;
            var ay = obj.area.y;
            var px = obj.position.x;
            var py = obj.position.y;

            for (int i = 0; i < ax; i++)
            {
                for (int j = 0; j < ay; j++)
                {
                    var pos = new Vector3Int(px + i, py + j, 0);
                    if (map.GetCellData(pos, out var data))
                    {
                        if (bActive)
                        {
                            data.AddCoverObject(obj);
                        }
                        else
                        {
                            data.RemoveCoverObject(obj.GetGUID());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Placement is first checked by the object itself, then each footprint cell records the
        /// object as cover and each aisle offset, relative to the object's position, is marked as
        /// aisle.
        /// </summary>
        public static bool PlaceToMap(PlaceObject obj, int cfgId = -1)
        {
            if (IsCanPlace(obj, cfgId))
            {
                var map = m_GameMapDict[obj.mapId];
                var ax = obj.area.x;
                var ay = obj.area.y;
                var px = obj.position.x;
                var py = obj.position.y;

                for (int i = 0; i < ax; i++)
                {
                    for (int j = 0; j < ay; j++)
                    {
                        var pos = new Vector3Int(px + i, py + j, 0);
                        if (map.GetCellData(pos, out var data))
                        {
                            data.AddCoverObject(obj);
                        }
                        else if (cfgId >= -1)
                        {
                            Debug.LogError($"[PlaceToMap]不存在格子数据，位置:{pos}");
                        }
                    }
                }

                foreach (var grid in obj.aisleGridList.Keys)
                {
                    var pos = new Vector3Int(px + grid.x, py + grid.y, 0);
                    if (map.GetCellData(pos, out var data))
                    {
                        data.isAisle = true;
                    }
                    else if (cfgId >= -1)
                    {
                        Debug.LogError($"[PlaceToMap]不存在格子数据，位置:{pos}");
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirrors PlaceToMap: removes the object from its footprint cells and clears the aisle
        /// flag on its aisle cells; returns false without touching cells when the object is not
        /// placed.
        /// </summary>
        public static bool PickUpInMap(PlaceObject obj)
        {
            if (obj.isPlace)
            {
                var map = m_GameMapDict[obj.mapId];
                var ax = obj.area.x;
                var ay = obj.area.y;
                var px = obj.position.x;
                var py = obj.position.y;

                for (int i = 0; i < ax; i++)
                {
                    for (int j = 0; j < ay; j++)
                    {
                        var pos = new Vector3Int(px + i, py + j, 0);
                        if (map.GetCellData(pos, out var data))
                        {
                            data.RemoveCoverObject(obj.GetGUID());
                        }
                        else if (obj.placeCheckID >= -1)
                        {
                            Debug.LogError($"[PickUpInMap]不存在格子数据，位置:{pos}");
                        }
                    }
                }
                foreach (var grid in obj.aisleGridList.Keys)
                {
                    var pos = new Vector3Int(px + grid.x, py + grid.y, 0);
                    if (map.GetCellData(pos, out var data))
                    {
                        data.isAisle = false;
                    }
                    else if (obj.placeCheckID >= -1)
                    {
                        Debug.LogError($"[PickUpInMap]不存在格子数据，位置:{pos}");
                    }
                }
                return true;
            }

            return false;
        }

        public static bool IsCanPlace(PlaceObject obj, int cfgId = -1)
        {
            return obj.IsCanPlace(cfgId);
        }

        public static bool IsCanPlace(int mapId, Vector3Int pos, Vector2Int area, int cfgId = -1)
        {
            return IsCanPlace(mapId, area.x, area.y, pos.x, pos.y, cfgId);
        }

        /// <summary>
        /// Every footprint cell must pass IsPosCanPlace and the first failure stops the scan; a
        /// zero or negative size leaves the loops empty and returns true.
        /// </summary>
        public static bool IsCanPlace(int mapId, int ax, int ay, int px, int py, int cfgId = -1)
        {
            for (int i = 0; i < ax; i++)
            {
                for (int j = 0; j < ay; j++)
                {
                    if (!IsPosCanPlace(mapId, new Vector3Int(px + i, py + j, 0), cfgId))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Tries the area as given, then with width and height swapped, flipping the object if only
        /// the swapped shape fits; for a 2 by 3 object at (5,5) it first tests x 5..6 and y 5..7,
        /// then x 5..7 and y 5..6.
        /// </summary>
        private static bool CheckAndMoveToPlacePos(TilemapObject obj, int ax, int ay, int px, int py, int cfgId = -1)
        {
            if (MapManager.IsCanPlace(obj.mapId, ax, ay, px, py, cfgId))
            {
                obj.SetPosition(new Vector3Int(px, py, 0));
                return true;
            }

            if (MapManager.IsCanPlace(obj.mapId, ay, ax, px, py, cfgId))
            {
                obj.SetPosition(new Vector3Int(px, py, 0));
                obj.Flip();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Spirals outward from pos through SelectAPosInRange; the callback returns bfind, so the
        /// search stops at the first position where the object could be moved, and with needRoad
        /// only positions whose outline touches an unlocked road cell, using the unflipped area,
        /// are tried.
        /// </summary>
        public static bool FindAndMoveToPlacePos(TilemapObject obj, Vector3Int pos, int depth, bool needRoad, int cfgId = -1)
        {
            var ax = obj.area.x;
            var ay = obj.area.y;
            var px = pos.x;
            var py = pos.y;
            var bfind = false;
            System.Func<Vector3Int, bool> cb = delegate (Vector3Int tpos)
            {
                if (!needRoad || MapManager.IsLinkWithRoad(obj.mapId, tpos, obj.area))
                {
                    bfind = CheckAndMoveToPlacePos(obj, ax, ay, tpos.x, tpos.y, cfgId);
                }

                return bfind;
            };

            SelectAPosInRange(px, py, depth, cb);
            return bfind;
        }

        /// <summary>
        /// Returns pos itself when no movable cell is found within radius, so the caller cannot
        /// tell that case from a success at pos.
        /// </summary>
        public static Vector3Int FindAPosToStand(int mapId, Vector3Int pos, int radius, int cfgId = -1)
        {
            var rPos = pos;
            System.Func<Vector3Int, bool> cb = delegate (Vector3Int tpos)
            {
                if (MapManager.IsCanMove(mapId, tpos, cfgId))
                {
                    rPos = tpos;
                    return true;
                }
                else
                {
                    return false;
                }
            };

            SelectAPosInRange(pos.x, pos.y, radius, cb);
            return rPos;
        }

        /// <summary>
        /// Checks the centre first, then each ring r from 1 to radius as the border of a square of
        /// side 2r+1, which is 8r cells; each candidate's z holds its Manhattan distance from the
        /// centre, and the callback receives that z, not 0.
        /// </summary>
        public static void SelectAPosInRange(int px, int py, int radius, System.Func<Vector3Int, bool> callback)
        {
            var curpos = new Vector3Int(px, py, 0);
            if (callback(curpos))
                return;

            List<Vector3Int> list = new List<Vector3Int>();
            for (int r = 1; r <= radius; r++)
            {
                list.Clear();
                // The four loops each add 2r cells, walking the bottom edge, right edge, top edge
                // and left edge; for r = 1 around (0,0) they give
                // (-1,-1),(0,-1),(1,-1),(1,0),(1,1),(0,1),(-1,1),(-1,0).
                var y = py - r;
                var maxx = px + r;
                for (int x = px - r; x < maxx; x++)
                {
                    list.Add(new Vector3Int(x, y, Mathf.Abs(x - px) + Mathf.Abs(y - py)));
                }
                var x1 = px + r;
                var maxy = py + r;
                for (int y1 = py - r; y1 < maxy; y1++)
                {
                    list.Add(new Vector3Int(x1, y1, Mathf.Abs(x1 - px) + Mathf.Abs(y1 - py)));
                }
                var y2 = py + r;
                var minx = px - r;
                for (int x2 = px + r; x2 > minx; x2--)
                {
                    list.Add(new Vector3Int(x2, y2, Mathf.Abs(x2 - px) + Mathf.Abs(y2 - py)));
                }
                var x3 = px - r;
                var miny = py - r;
                for (int y3 = py + r; y3 > miny; y3--)
                {
                    list.Add(new Vector3Int(x3, y3, Mathf.Abs(x3 - px) + Mathf.Abs(y3 - py)));
                }

                // Sorting by z puts the edge midpoints before the corners, so in the r = 1 example
                // the four cells with distance 1 come before the four with distance 2; List.Sort
                // is not stable, so order among equal distances is not fixed.
                list.Sort((Vector3Int a, Vector3Int b) => a.z == b.z ? 0 : (a.z < b.z ? -1 : 1));

                foreach (var tpos in list)
                {
                    if (callback(tpos))
                    {
                        return;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// The range gate runs before the sentinel ids, so even cfgId -2 fails outside the check
        /// rectangle; -3 always refuses, -2 always accepts, and any other id defers to the cell's
        /// data, with a missing cell refusing.
        /// </summary>
        public static bool IsPosCanPlace(int mapId, Vector3Int pos, int cfgId = -1, bool isAisle = false, CheckCellInfo info = null)
        {
            if (!CheckCellInRange(pos))
            {
                return false;
            }

            switch (cfgId)
            {
                case -3:
                    return false;
                case -2:
                    return true;
            }

            if (m_GameMapDict[mapId].GetCellData(pos, out var data) && data.IsCanPlace(cfgId, isAisle, info))
                return true;

            return false;
        }

        /// <summary>
        /// Bounds are inclusive on both ends and z is ignored; with the check switched off every
        /// position passes.
        /// </summary>
        public static bool CheckCellInRange(Vector3Int pos)
        {
            if (bCheckRangeCell)
            {
                return pos.x >= cellCheckRangeBeginPos.x && pos.x <= cellCheckRangeEndPos.x && pos.y >= cellCheckRangeBeginPos.y && pos.y <= cellCheckRangeEndPos.y;
            }

            return true;
        }

        #endregion

        #region 绘制

        public static void RefreshTile(int mapId, Vector3Int pos, int layer)
        {
            m_GameMapDict[mapId].GetMap(layer).RefreshTile(pos);
        }

        /// <summary>
        /// With handleObstacle the painted cell is also marked as a Barrier in its cell data.
        /// </summary>
        public static void Paint(int mapId, Vector3Int pos, TileBase tile, int layer, bool handleObstacle = false)
        {
            var map = m_GameMapDict[mapId].GetMap(layer);
            map.SetTile(pos, tile);
            if (handleObstacle)
            {
                SetCellObstacle(mapId, pos, true);
            }
        }

        /// <summary>
        /// Spreads one tile over every position and hands off to the array overload.
        /// </summary>
        public static void Paint(int mapId, Vector3Int[] posArray, TileBase tile, int layer, bool handleObstacle = false)
        {
            int num = posArray.Length;
            var tiles = new TileBase[num];
            for (int i = 0; i < num; i++)
            {
                tiles[i] = tile;
            }

            Paint(mapId, posArray, tiles, layer, handleObstacle);
        }

        public static void Paint(int mapId, Vector3Int[] posArray, TileBase[] tiles, int layer, bool handleObstacle = false)
        {
            var map = m_GameMapDict[mapId].GetMap(layer);
            map.SetTiles(posArray, tiles);
            if (handleObstacle)
            {
                int num = posArray.Length;
                for (int i = 0; i < num; i++)
                {
                    SetCellObstacle(mapId, posArray[i], true);
                }
            }
        }

        /// <summary>
        /// The rectangle is half-open: spos (0,0) to epos (2,3) paints x 0..1 and y 0..2, six
        /// cells, and an epos not above spos on both axes paints nothing.
        /// </summary>
        public static void Paint(int mapId, Vector3Int spos, Vector3Int epos, int tileId, int layer, bool handleObstacle = false)
        {
            var posList = new List<Vector3Int>();
            int minx = spos.x, maxx = epos.x, miny = spos.y, maxy = epos.y;
            for (int x = minx; x < maxx; x++)
            {
                for (int y = miny; y < maxy; y++)
                {
                    posList.Add(new Vector3Int(x, y, 0));
                }
            }

            Paint(mapId, posList.ToArray(), GetTile(tileId), layer, handleObstacle);
        }

        /// <summary>
        /// With handleObstacle the Barrier flag is cleared again, matching Paint.
        /// </summary>
        public static void Erase(int mapId, Vector3Int pos, int layer, bool handleObstacle = false)
        {
            m_GameMapDict[mapId].GetMap(layer).SetTile(pos, null);
            if (handleObstacle)
            {
                SetCellObstacle(mapId, pos, false);
            }
        }

        /// <summary>
        /// A fresh array holds only nulls, and SetTiles with null tiles clears those cells.
        /// </summary>
        public static void Erase(int mapId, Vector3Int[] posArray, int layer, bool handleObstacle = false)
        {
            var tiles = new TileBase[posArray.Length];
            m_GameMapDict[mapId].GetMap(layer).SetTiles(posArray, tiles);
            if (handleObstacle)
            {
                int num = posArray.Length;
                for (int i = 0; i < num; i++)
                {
                    SetCellObstacle(mapId, posArray[i], false);
                }
            }
        }

        public static void Erase(int mapId, Vector3Int spos, Vector3Int epos, int layer, bool handleObstacle = false)
        {
            var posList = new List<Vector3Int>();
            int minx = spos.x, maxx = epos.x, miny = spos.y, maxy = epos.y;
            for (int x = minx; x < maxx; x++)
            {
                for (int y = miny; y < maxy; y++)
                {
                    posList.Add(new Vector3Int(x, y, 0));
                }
            }

            Erase(mapId, posList.ToArray(), layer, handleObstacle);
        }

        /// <summary>
        /// Clears the whole layer in one call; Barrier flags in the cell data are left as they are.
        /// </summary>
        public static void Erase(int mapId, int layer)
        {
            m_GameMapDict[mapId].GetMap(layer).ClearAllTiles();
        }

        public static void SetCellCoverTypeInArea(int mapId, int areaId, int ctype, int state)
        {
            var list = GetAreaDatas(mapId, areaId);
            foreach (var cell in list)
            {
                cell.SetCoverValueEx(ctype, state);
            }
        }

        public static void SetCellCoverTypeByPosList(int mapId, List<Vector3Int> posList, int ctype, int state)
        {
            var map = m_GameMapDict[mapId];
            foreach (var pos in posList)
            {
                if (map.GetCellData(pos, out var data))
                {
                    data.SetCoverValueEx(ctype, state);
                }
            }
        }

        public static void SetCellObstacle(int mapId, Vector3Int pos, bool coverObstacle)
        {
            if (m_GameMapDict[mapId].GetCellData(pos, out var data))
            {
                data.SetCoverValue((int)GameCellData.ECoverType.Barrier, coverObstacle);
            }
        }

        public static void SetCellCoverType(int mapId, Vector3Int pos, int type, int state)
        {
            if (m_GameMapDict[mapId].GetCellData(pos, out var data))
            {
                data.SetCoverValueEx(type, state);
            }
        }

        public static void SetCellsCoverType(int mapId, List<Vector3Int> posArray, int type, int state)
        {
            foreach (var pos in posArray)
            {
                SetCellCoverType(mapId, pos, type, state);
            }
        }

        /// <summary>
        /// Unlike the Paint and Erase ranges this one is inclusive and accepts corners in any
        /// order: (3,1) and (1,2) cover x 1..3 and y 1..2, six cells.
        /// </summary>
        public static void SetCellsCoverTypeInRange(int mapId, Vector3Int spos, Vector3Int epos, int type, int state)
        {
            var posList = new List<Vector3Int>();
            var minx = Mathf.Min(spos.x, epos.x);
            var maxx = Mathf.Max(spos.x, epos.x);
            var miny = Mathf.Min(spos.y, epos.y);
            var maxy = Mathf.Max(spos.y, epos.y);

            for (int x = minx; x <= maxx; x++)
            {
                for (int y = miny; y <= maxy; y++)
                {
                    posList.Add(new Vector3Int(x, y, 0));
                }
            }
            SetCellsCoverType(mapId, posList, type, state);
        }

        /// <summary>
        /// A tileId of 0 or below restores each cell's own roadTile instead of painting one tile;
        /// positions without cell data keep a null entry and are therefore cleared.
        /// </summary>
        public static void DrawRoad(int mapId, Vector3Int[] posArray, int tileId, int layer, bool handleObstacle = false)
        {
            var m = m_GameMapDict[mapId];
            var erase = tileId <= 0;
            int num = posArray.Length;
            var tiles = new TileBase[num];
            for (int i = 0; i < num; i++)
            {
                if (m.GetCellData(posArray[i], out var data))
                {
                    tiles[i] = GetTile(erase ? data.roadTile : tileId);
                }
            }
            Paint(mapId, posArray, tiles, layer, handleObstacle);
        }

        /// <summary>
        /// A neighbour counts only if its cell exists, covers a wall, and is not the path step just
        /// before or just after index.
        /// </summary>
        private static bool IsNearTheRoad(int mapId, Vector3Int pos, int index, List<Vector3Int> path)
        {
            if (m_GameMapDict[mapId].GetCellData(pos, out var data))
            {
                if (!data.coverWall)
                    return false;
            }
            else
                return false;

            if (index > 0 && pos == path[index - 1])
                return false;

            if (index < path.Count - 1 && pos == path[index + 1])
                return false;

            return true;
        }

        /// <summary>
        /// From the second path cell on, records cells squeezed between two wall neighbours as flat
        /// quadruples (x, y, z, axis), axis 0 for left and right walls and 1 for down and up walls;
        /// the horizontal pair is tested first and the path is not changed.
        /// </summary>
        public static int[] WeedOutWallCell(int mapId, List<Vector3Int> path)
        {
            var map = m_GameMapDict[mapId];
            int num = path.Count;
            List<int> data = new List<int>();
            for (int i = 1; i < num; i++)
            {
                var pos = path[i];
                var pos1 = pos + new Vector3Int(-1, 0, 0);
                if (IsNearTheRoad(mapId, pos1, i, path))
                {
                    var pos2 = pos + new Vector3Int(1, 0, 0);
                    if (IsNearTheRoad(mapId, pos2, i, path))
                    {
                        data.Add(pos.x);
                        data.Add(pos.y);
                        data.Add(pos.z);
                        data.Add(0);
                        continue;
                    }
                }

                pos1 = pos + new Vector3Int(0, -1, 0);
                if (IsNearTheRoad(mapId, pos1, i, path))
                {
                    var pos2 = pos + new Vector3Int(0, 1, 0);
                    if (IsNearTheRoad(mapId, pos2, i, path))
                    {
                        data.Add(pos.x);
                        data.Add(pos.y);
                        data.Add(pos.z);
                        data.Add(1);
                        continue;
                    }
                }
            }

            return data.ToArray();
        }

        /// <summary>
        /// A wall cell counts as a wall; the path step just before or after index also counts
        /// unless its cell covers road; anything else does not.
        /// </summary>
        private static bool IsNearTheWall(int mapId, Vector3Int pos, int index, List<Vector3Int> path)
        {
            var map = m_GameMapDict[mapId];
            if (map.GetCellData(pos, out var data))
            {
                if (data.coverWall)
                    return true;
            }

            if (index > 0 && pos == path[index - 1])
            {
                if (map.GetCellData(pos, out data))
                {
                    if (data.coverRoad)
                        return false;
                }

                return true;
            }

            if (index < path.Count - 1 && pos == path[index + 1])
            {
                if (map.GetCellData(pos, out data))
                {
                    if (data.coverRoad)
                        return false;
                }

                return true;
            }


            return false;
        }

        /// <summary>
        /// Only road cells from the second path cell on are checked; a match is recorded like in
        /// WeedOutWallCell and removed from the caller's list, and i and num are decreased so the
        /// cell that slides into slot i is not skipped.
        /// </summary>
        public static int[] WeedOutRoadCell(int mapId, List<Vector3Int> path)
        {
            var map = m_GameMapDict[mapId];
            int num = path.Count;
            List<int> data = new List<int>();
            for (int i = 1; i < num; i++)
            {
                var pos = path[i];
                if (!map.GetCellData(pos, out var data1))
                    continue;

                if (!data1.coverRoad)
                    continue;

                var pos1 = pos + new Vector3Int(-1, 0, 0);
                if (IsNearTheWall(mapId, pos1, i, path))
                {
                    var pos2 = pos + new Vector3Int(1, 0, 0);
                    if (IsNearTheWall(mapId, pos2, i, path))
                    {
                        data.Add(pos.x);
                        data.Add(pos.y);
                        data.Add(pos.z);
                        data.Add(0);
                        path.RemoveAt(i);
                        i--;
                        num--;
                        continue;
                    }
                }

                pos1 = pos + new Vector3Int(0, -1, 0);
                if (IsNearTheWall(mapId, pos1, i, path))
                {
                    var pos2 = pos + new Vector3Int(0, 1, 0);
                    if (IsNearTheWall(mapId, pos2, i, path))
                    {
                        data.Add(pos.x);
                        data.Add(pos.y);
                        data.Add(pos.z);
                        data.Add(1);
                        path.RemoveAt(i);
                        i--;
                        num--;
                        continue;
                    }
                }
            }

            return data.ToArray();
        }


        /// <summary>
        /// A null path does nothing; erasing clears the tiles, drawing paints the road's tile, and
        /// with isRecord each path cell's flags follow the road's func: 1 makes it a wall and 2 a
        /// road, while erasing clears both, and any other func leaves flags alone.
        /// </summary>
        public static void DrawRoad(int mapId, List<Vector3Int> path, int roadId, int layer, bool isErase, bool isRecord)
        {
            if (path == null)
            {
                return;
            }

            // The road config is read even when erasing because its func still decides which flags
            // are recorded.
            var road = roadConfig.Get(roadId);
            if (isErase)
            {
                Erase(mapId, path.ToArray(), layer);
            }
            else
            {
                DrawRoad(mapId, path.ToArray(), road.tile, layer);
            }

            if (isRecord)
            {
                var map = m_GameMapDict[mapId];
                var type = road.func;
                var num = path.Count;
                for (int i = 0; i < num; i++)
                {
                    var pos = path[i];
                    if (!map.GetCellData(pos, out var cell)) continue;

                    switch (type)
                    {
                        case 1:
                            cell.SetCoverValue((int)GameCellData.ECoverType.Road, false);
                            cell.SetCoverValue((int)GameCellData.ECoverType.Wall, !isErase);
                            break;
                        case 2:
                            cell.SetCoverValue((int)GameCellData.ECoverType.Wall, false);
                            cell.SetCoverValue((int)GameCellData.ECoverType.Road, !isErase);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// IsometricAStar may return null when no path exists, which the list overload turns into a
        /// no-op.
        /// </summary>
        public static void DrawRoad(int mapId, Vector3Int beginPos, Vector3Int endPos, int roadId, int layer, bool isErase, bool isRecord, int config = -1)
        {
            // 从起点到终点的path
            var path = IsometricAStar.FindPath(mapId, beginPos, endPos, config);

            DrawRoad(mapId, path, roadId, layer, isErase, isRecord);
        }

        /// <summary>
        /// data is a flat run of five-int groups (x, y, z, roadId, style); an unknown roadId falls
        /// back to tile id 3 with type -1, so its cover flags stay as they were, and only styles
        /// above 1 are written into the style map for the given layer.
        /// </summary>
        public static void DrawRoadByData(int mapId, int[] data, int layer)
        {
            int num = data.Length;
            var tiles = new TileBase[num / 5];
            var posList = new List<Vector3Int>();
            var types = new List<int>();
            for (int i = 0; i < num; i += 5)
            {
                var pos = new Vector3Int(data[i], data[i + 1], data[i + 2]);
                var roadId = data[i + 3];
                var road = roadConfig.Get(roadId);
                if (road != null)
                {
                    // Indexing by posList.Count keeps tiles, posList and types aligned, one entry
                    // per group.
                    tiles[posList.Count] = GetTile(road.tile);
                    types.Add(road.func);
                }
                else
                {
                    tiles[posList.Count] = GetTile(3);
                    types.Add(-1);
                    Debug.LogError($"不存在道路配置 坐标：{pos} 类型：{roadId}");
                }
                posList.Add(pos);

                var style = data[i + 4];
                if (style > 1)
                {
                    SetMapCellStyleInPos(layer, pos, style);
                }
            }
            Paint(mapId, posList.ToArray(), tiles, layer);

            var map = m_GameMapDict[mapId];
            // After painting, each position's cover flags are set from the road func exactly as
            // DrawRoad does with isRecord.
            num = posList.Count;
            for (int i = 0; i < num; i++)
            {
                var pos = posList[i];
                if (!map.GetCellData(pos, out var cell))
                    continue;
                var type = types[i];
                switch (type)
                {
                    case 1:
                        cell.SetCoverValue((int)GameCellData.ECoverType.Road, false);
                        cell.SetCoverValue((int)GameCellData.ECoverType.Wall, true);
                        break;
                    case 2:
                        cell.SetCoverValue((int)GameCellData.ECoverType.Wall, false);
                        cell.SetCoverValue((int)GameCellData.ECoverType.Road, true);
                        break;
                }
            }
        }

        public static List<GameCellData> GetAreaDatas(int mapId, int areaId)
        {
            return m_GameMapDict[mapId].GetAreaDatas(areaId);
        }

        /// <summary>
        /// Only area cells that IsAllowDraw accepts for cfgId are touched; a tileId of 0 or more
        /// paints that tile and a negative tileId erases.
        /// </summary>
        public static void DrawByArea(int mapId, int areaId, int tileId, int layer, int cfgId = -1)
        {
            var cells = GetAreaDatas(mapId, areaId);
            if (cells.Count > 0)
            {
                List<Vector3Int> list = new List<Vector3Int>();
                foreach (var cell in cells)
                {
                    if (cell.IsAllowDraw(cfgId))
                    {
                        list.Add(cell.position);
                    }
                }

                if (list.Count > 0)
                {
                    if (tileId >= 0)
                        Paint(mapId, list.ToArray(), GetTile(tileId), layer);
                    else Erase(mapId, list.ToArray(), layer);
                }
            }
        }

        /// <summary>
        /// Builds the (2r+1) by (2r+1) square around pos; a cfgId of 0 or more keeps only existing
        /// cells that IsAllowDraw accepts, while a negative cfgId keeps every position, with or
        /// without cell data.
        /// </summary>
        private static List<Vector3Int> GetPosInRange(int mapId, int type, Vector3Int pos, int radius, int cfgId = -1)
        {
            var map = m_GameMapDict[mapId];
            var list = new List<Vector3Int>();
            int minx = pos.x - radius, miny = pos.y - radius;
            int maxx = pos.x + radius, maxy = pos.y + radius;
            bool checkAble = cfgId >= 0;
            for (int x = minx; x <= maxx; x++)
            {
                for (int y = miny; y <= maxy; y++)
                {
                    var p = new Vector3Int(x, y, 0);
                    if (checkAble)
                    {
                        if (map.GetCellData(p, out var cell))
                        {
                            if (cell.IsAllowDraw(cfgId))
                            {
                                list.Add(p);
                            }
                        }
                    }
                    else
                    {
                        list.Add(p);
                    }
                }
            }

            //圆
            if (type == 2)
            {
                // For type 2 the square is trimmed to a disc by squared distance, which also
                // counts any z difference from pos: with radius 2, the 25 cells drop to 13 because
                // (2,1) gives 5 and (2,2) gives 8, both above 4.
                var sqrr = radius * radius;
                var count = list.Count;
                for (int i = 0; i < count; i++)
                {
                    var sqrm = (list[i] - pos).sqrMagnitude;
                    if (sqrm > sqrr)
                    {
                        list.RemoveAt(i);
                        i--;
                        count--;
                    }
                }
            }

            return list;
        }

        public static void DrawInRange(int mapId, int type, Vector3Int pos, int radius, int tileId, int layer, int cfgId = -1)
        {
            var list = GetPosInRange(mapId, type, pos, radius, cfgId);
            if (list.Count > 0)
            {
                if (tileId >= 0)
                    Paint(mapId, list.ToArray(), GetTile(tileId), layer);
                else Erase(mapId, list.ToArray(), layer);
            }
        }

        /// <summary>
        /// The rectangle is half-open like the ranged Paint, and cfgId filtering follows
        /// GetPosInRange.
        /// </summary>
        public static void DrawInRangeEx(int mapId, Vector3Int spos, Vector3Int epos, int tileId, int layer, int cfgId = -1)
        {
            var map = m_GameMapDict[mapId];
            var checkAble = cfgId >= 0;
            var list = new List<Vector3Int>();
            int minx = spos.x, miny = spos.y, maxx = epos.x, maxy = epos.y;
            for (int x = minx; x < maxx; x++)
            {
                for (int y = miny; y < maxy; y++)
                {
                    var p = new Vector3Int(x, y, 0);
                    if (checkAble)
                    {
                        if (map.GetCellData(p, out var cell))
                        {
                            if (cell.IsAllowDraw(cfgId))
                            {
                                list.Add(p);
                            }
                        }
                    }
                    else
                    {
                        list.Add(p);
                    }
                }
            }

            if (list.Count > 0)
            {
                if (tileId >= 0)
                    Paint(mapId, list.ToArray(), GetTile(tileId), layer);
                else Erase(mapId, list.ToArray(), layer);
            }
        }

        /// <summary>
        /// With a positive duration the current colours are captured and a tween drives a 0 to 1
        /// factor that lerps every cell toward color, and the tween proxy is returned; otherwise
        /// colours are set at once and null is returned.
        /// </summary>
        public static TweenerProxy SetTileColor(int mapId, int type, Vector3Int pos, int radius, Color color, float duration, int layer, int cfgId = -1)
        {
            var posList = GetPosInRange(mapId, type, pos, radius, cfgId);
            var map = m_GameMapDict[mapId];
            var tilemap = map.GetMap(layer);
            if (duration > 0)
            {
                var len = posList.Count;
                var colorList = new List<Color>();
                foreach (var p in posList)
                {
                    colorList.Add(tilemap.GetColor(p));
                }

                // The getter starts at 0 so the tween always runs from the captured colours to the
                // target.
                float lastValue = 0;
                return DOTweenProxyExtensions.DoValueTo(() => lastValue, (x) =>
                {
                    lastValue = x;
                    for (int i = 0; i < len; i++)
                    {
                        var p = posList[i];
                        var c = Color.Lerp(colorList[i], color, x);
                        tilemap.SetColor(p, c);
                    }
                }, 1, duration);
            }
            else
            {
                foreach (var p in posList)
                {
                    tilemap.SetColor(p, color);
                }
            }

            return null;
        }

        /// <summary>
        /// Only PlaceObject entries are tested; other tilemap objects are never returned.
        /// </summary>
        public static List<int> GetObjectLinkWithRoad()
        {
            List<int> ret = new List<int>();
            foreach (var pair in m_TilemapObjects)
            {
                if (pair.Value is PlaceObject obj)
                {
                    if (IsLinkWithRoad(obj))
                    {
                        ret.Add(pair.Key);
                    }
                }
            }
            return ret;
        }

        public static bool IsLinkWithRoad(TilemapObject obj)
        {
            return IsLinkWithRoad(obj.mapId, obj.position, obj.area);
        }

        /// <summary>
        /// A footprint links to the road when any cell directly beside it, corners excluded, covers
        /// road and is unlocked.
        /// </summary>
        public static bool IsLinkWithRoad(int mapId, Vector3Int pos, Vector2Int area)
        {
            var map = m_GameMapDict[mapId];
            var posList = GetOutlinePosList(pos, area);
            foreach (var p in posList)
            {
                if (map.GetCellData(p, out var data))
                {
                    if (data.coverRoad && data.isUnlock)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the side cells around a footprint without its corners: columns sx-1 and sx+ax
        /// for each row, then rows sy-1 and sy+ay for each column; the locals are reused, so minx
        /// and maxx hold y values in the second loop. For pos (0,0) and area (2,1) this gives six
        /// cells.
        /// </summary>
        public static List<Vector3Int> GetOutlinePosList(Vector3Int pos, Vector2Int area)
        {
            var posList = new List<Vector3Int>();
            int sx = pos.x;
            int sy = pos.y;
            int ax = area.x;
            int ay = area.y;
            var minx = sx - 1;
            var maxx = sx + ax;
            var maxy = sy + ay;
            for (int y = sy; y < maxy; y++)
            {
                posList.Add(new Vector3Int(minx, y, 0));
                posList.Add(new Vector3Int(maxx, y, 0));
            }

            minx = sy - 1;
            maxx = sy + ay;
            maxy = sx + ax;
            for (int x = sx; x < maxy; x++)
            {
                posList.Add(new Vector3Int(x, minx, 0));
                posList.Add(new Vector3Int(x, maxx, 0));
            }

            return posList;
        }

        public static bool IsOverRoad(int mapId, Vector3Int pos)
        {
            if (m_GameMapDict[mapId].GetCellData(pos, out var data))
            {
                if (data.coverRoad)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Passes the camera position with its half extents: orthographicSize is the half height
        /// and times the aspect ratio gives the half width.
        /// </summary>
        public static void CheckObjCulling()
        {
            if (m_MapCamera != null)
            {
                var pos = m_MapCamera.transform.position;
                var orthSize = m_MapCamera.orthographicSize;
                var horthSize = orthSize * m_MapCamera.aspect;
                using (var obj = m_TilemapObjects.Values.GetEnumerator())
                {
                    while (obj.MoveNext())
                    {
                        obj.Current.CheckCulling(pos, horthSize, orthSize);
                    }
                }
            }
        }

        /// <summary>
        /// Created once in Init and shared by every DrawBuffArea call, which sets its sprite before
        /// each paint.
        /// </summary>
        private static Tile m_AreaTile;

        /// <summary>
        /// Paints the buff area of every placed, unlocked PlaceObject, or only of those benefiting
        /// the given type unless drawAll is set.
        /// </summary>
        public static void DrawBuffArea(int mapId, int layer, int type, bool drawAll = false)
        {
            foreach (var obj in m_TilemapObjects.Values)
            {
                if (obj is PlaceObject pObj && pObj.isPlace && !pObj.isLocking)
                {
                    if (drawAll || pObj.IsBenefitType(type))
                    {
                        var posList = pObj.GetBuffAreaPosList(true);
                        m_AreaTile.sprite = setting.buffAreaBlock;
                        MapManager.Paint(mapId, posList.ToArray(), m_AreaTile, layer);
                    }
                }
            }
        }
        #endregion

        public static bool IsCoverObject(int mapId, Vector3Int pos)
        {
            if (m_GameMapDict[mapId].GetCellData(pos, out var data))
            {
                if (data.isCoverObject)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the same range gate and the same -3 and -2 sentinels as IsPosCanPlace, then asks
        /// the cell whether movement is allowed for cfgId.
        /// </summary>
        public static bool IsCanMove(int mapId, Vector3Int pos, int cfgId = -1, CheckCellInfo info = null)
        {
            if (!CheckCellInRange(pos))
            {
                return false;
            }

            switch (cfgId)
            {
                case -3: return false;
                case -2: return true;
            }

            if (m_GameMapDict[mapId].GetCellData(pos, out var data) && data.IsAllowMove(cfgId))
                return true;

            return false;
        }

        /// <summary>
        /// Same gates again, with the cell's IsAllowDraw as the final test.
        /// </summary>
        public static bool IsCanDraw(int mapId, Vector3Int pos, int cfgId = -1)
        {
            if (!CheckCellInRange(pos))
            {
                return false;
            }

            switch (cfgId)
            {
                case -3: return false;
                case -2: return true;
            }

            if (m_GameMapDict[mapId].GetCellData(pos, out var data) && data.IsAllowDraw(cfgId))
                return true;

            return false;
        }

        /// <summary>
        /// Uses Vector3Int.Distance, which is Euclidean and includes z; objects at exactly radius
        /// are included.
        /// </summary>
        public static List<int> GetTilemapObjectByType(Vector3Int center, int type, int radius)
        {
            List<int> arr = new List<int>();
            foreach (var obj in m_TilemapObjects.Values)
            {
                if (obj.objectType == type && Vector3Int.Distance(center, obj.position) <= radius)
                {
                    arr.Add(obj.entity.GUID);
                }
            }

            return arr;
        }

        /// <summary>
        /// Reads from the per-type index, so only types with registered objects contribute; GUIDs
        /// come in typeArray order, and a type listed twice is listed twice.
        /// </summary>
        public static List<int> GetAllTilemapObjectGUIDByTypeArray(int[] typeArray)
        {
            List<int> list = new List<int>();
            foreach (var typeKey in typeArray)
            {
                if (m_TilemapObjectTypeDict.TryGetValue(typeKey, out var typeObjs))
                {
                    foreach (var objKey in typeObjs.Keys)
                    {
                        list.Add(objKey);
                    }
                }
            }
            return list;
        }

        public static List<TilemapObject> GetAllTilemapObjectByTypeArray(int[] typeArray)
        {
            List<TilemapObject> list = new List<TilemapObject>();
            foreach (var typeKey in typeArray)
            {
                if (m_TilemapObjectTypeDict.TryGetValue(typeKey, out var typeObjs))
                {
                    foreach (var objKey in typeObjs.Values)
                    {
                        list.Add(objKey);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns 0 when the cell has no data.
        /// </summary>
        public static float GetCellSpeedScale(int mapId, Vector3Int pos, int config)
        {
            if (m_GameMapDict[mapId].GetCellData(pos, out var data))
            {
                return data.GetSpeedScale(config);
            }

            return 0f;
        }

        /// <summary>
        /// Returns null when the cell has no data.
        /// </summary>
        public static LinkData GetCellLinkData(int mapId, Vector3Int pos)
        {
            if (m_GameMapDict[mapId].GetCellData(pos, out var data))
            {
                return data.linkData;
            }

            return null;
        }

        /// <summary>
        /// The map must be registered and its SurfaceManager set by AddMap's load callback.
        /// </summary>
        public static void SetSurfacePartActive(int index, int mapId, bool isActive)
        {
            var map = m_GameMapDict[mapId];
            map.surfaceManager.SetPartActive(index, isActive);
        }

        public static void SetAnimatorInteger(int index, int mapId, string name, int value)
        {
            var map = m_GameMapDict[mapId];
            map.surfaceManager.SetAnimatorInteger(index, name, value);
        }

        public static Component GetPartComponent(int mapId, int index, string name)
        {
            var map = m_GameMapDict[mapId];
            return map.surfaceManager.GetPartComponent(index, name);
        }

        /// <summary>
        /// Passing true adds another Grayscale component on each call, while passing false removes
        /// only the one that GetComponent finds.
        /// </summary>
        public static void SetCameraGray(bool flag)
        {
            if (flag)
            {
                m_MapCamera.gameObject.AddComponent<Grayscale>();
                return;
            }

            if (m_MapCamera.GetComponent<Grayscale>() != null)
            {
                Object.Destroy(m_MapCamera.GetComponent<Grayscale>());
                return;
            }
        }

        /// <summary>
        /// Tests the full (2r+1) by (2r+1) square around pos, inclusive, and keeps the cells
        /// IsCanMove accepts.
        /// </summary>
        public static List<Vector3Int> GetNearbyPositions(int mapId, Vector3Int pos, int radius, int cfgId = -1)
        {
            int minx = pos.x - radius, maxx = pos.x + radius, miny = pos.y - radius, maxy = pos.y + radius;
            List<Vector3Int> posList = new List<Vector3Int>();
            for (int i = minx; i <= maxx; i++)
            {
                for (int j = miny; j <= maxy; j++)
                {
                    var tempos = new Vector3Int(i, j, 0);
                    if (IsCanMove(mapId, tempos, cfgId))
                    {
                        posList.Add(tempos);
                    }
                }
            }

            return posList;
        }

        /// <summary>
        /// Ring i spans from sx-i to sx+ax-1+i and from sy-i to sy+ay-1+i; the top and bottom rows
        /// take the corners and the side columns skip them, so ring i has 2ax+2ay+8i-4 cells, for
        /// example 8 for a 1 by 1 area with range 1; z is carried over from pos.
        /// </summary>
        public static List<Vector3Int> GetOuterRing(Vector3Int pos, Vector2Int area, int range)
        {
            List<Vector3Int> posList = new List<Vector3Int>();
            int sx = pos.x;
            int sy = pos.y;
            int ax = area.x;
            int ay = area.y;
            int z = pos.z;
            for (int i = 1; i <= range; i++)
            {
                var minX = sx - i;
                var minY = sy - i;
                var maxX = sx + ax - 1 + i;
                var maxY = sy + ay - 1 + i;
                for (int j = minX; j <= maxX; j++)
                {
                    posList.Add(new Vector3Int(j, minY, z));
                    posList.Add(new Vector3Int(j, maxY, z));
                }

                for (int k = minY + 1; k < maxY; k++)
                {
                    posList.Add(new Vector3Int(minX, k, z));
                    posList.Add(new Vector3Int(maxX, k, z));
                }
            }

            return posList;
        }

        /// <summary>
        /// Adds or overwrites the type stored for a position.
        /// </summary>
        public static void AddLinkTileData(Vector3Int pos, int type)
        {
            if (!m_LinkTileDatas.ContainsKey(pos))
            {
                m_LinkTileDatas.Add(pos, type);
            }
            else
            {
                m_LinkTileDatas[pos] = type;
            }
        }

        public static void RemoveLinkTileData(Vector3Int pos)
        {
            m_LinkTileDatas.Remove(pos);
        }

        public static bool GetLinkTileData(Vector3Int pos, out int type)
        {
            return m_LinkTileDatas.TryGetValue(pos, out type);
        }

        public static void SetRoadStyleLayer(int style, int layer)
        {
            if (!m_roadStyleLayers.ContainsKey(style))
            {
                m_roadStyleLayers.Add(style, layer);
            }
            else
            {
                m_roadStyleLayers[style] = layer;
            }
        }

        /// <summary>
        /// Returns 0 for a style with no layer set.
        /// </summary>
        public static int GetRoadStyleLayer(int style)
        {
            if (!m_roadStyleLayers.TryGetValue(style, out var layer))
            {
                return 0;
            }

            return layer;
        }

        /// <summary>
        /// Writes this object's count, keyed by its GUID, into every cell of its buff area that has
        /// data.
        /// </summary>
        public static void SetCellBuffCount(PlaceObject obj, int val)
        {
            var posList = obj.GetBuffAreaPosList(true);
            var map = m_GameMapDict[obj.mapId];
            foreach (var pos in posList)
            {
                if (map.GetCellData(pos, out var data))
                {
                    data.SetBuffCount(obj.GetGUID(), val);
                }
            }
        }

        /// <summary>
        /// Collects, without duplicates, the GUIDs of buff buildings recorded on the cells under
        /// the object's placed area, keeps those whose PlaceObject benefits the object's bdType,
        /// and returns null rather than an empty array when none remain.
        /// </summary>
        public static int[] GetBenefitBuildingList(PlaceObject obj)
        {
            var buildingDict = new Dictionary<int, bool>();
            var posList = obj.GetPlaceAreaPosList();
            var map = m_GameMapDict[obj.mapId];
            foreach (var pos in posList)
            {
                if (map.GetCellData(pos, out var data))
                {
                    foreach (var guid in data.GetBuffBuildingList())
                    {
                        if (!buildingDict.ContainsKey(guid))
                        {
                            buildingDict.Add(guid, true);
                        }
                    }
                }
            }

            if (buildingDict.Count > 0)
            {
                var list = new List<int>();
                foreach (var guid in buildingDict.Keys)
                {
                    if (GetTilemapObject<PlaceObject>(guid, out var pObj) && pObj.IsBenefitType(obj.bdType))
                    {
                        list.Add(guid);
                    }
                }

                if (list.Count > 0)
                {
                    return list.ToArray();
                }
            }

            return null;
        }

        /// <summary>
        /// True when the map has no cell data at the position.
        /// </summary>
        public static bool IsNullCell(int mapId, Vector3Int pos)
        {
            return !m_GameMapDict[mapId].hasCellData(pos);
        }
    }
}
