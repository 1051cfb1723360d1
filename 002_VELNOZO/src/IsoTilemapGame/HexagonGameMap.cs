/*
 * Keeps a hexagonal map's per-layer tilemaps, per-cell data-tile and attribute ids, cell heights,
 * and the pooled sprite and fog objects placed on it. Unity cannot serialize the dictionaries, so
 * OnBeforeSerialize flattens the cell ids and data-tile groups into lists and OnAfterDeserialize
 * rebuilds them, with mapLayerList deciding which layers exist. Awake runs Init, which registers
 * the map and camera with the HexagonMapManager singleton and then wipes cell data and tiles.
 * Surface objects are pooled by prefab index. Fog objects take integer ids from one counter and
 * are pooled either by prefab index or by asset bundle name, the latter loaded asynchronously.
 */
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;

namespace IsoTilemapGame
{
    /// <summary>
    /// 六边形地图
    /// </summary>
    public class HexagonGameMap : MonoBehaviour, ISerializationCallbackReceiver
    {
        public struct EntityIDStruct
        {
            public CellType entityType;
            public int extraID;
            public bool isHide;
        }

        [Serializable]
        public struct HexMapLayerStruct
        {
            /// <summary>
            /// Key for m_MapLayerDictionary and m_CellEventDictionary after deserialization.
            /// </summary>
            public HexMapLayer layer;
            /// <summary>
            /// Tilemap that GetMap returns for this layer and that ClearData() wipes.
            /// </summary>
            public Tilemap tilemap;
        }

        /// <summary>
        /// Passed to m_MapLayerDictionary so layer keys are compared with == and hashed by their
        /// integer value.
        /// </summary>
        public class HexMapLayerComparer : IEqualityComparer<HexMapLayer>
        {
            public bool Equals(HexMapLayer x, HexMapLayer y)
            {
                return x == y;
            }

            public int GetHashCode(HexMapLayer obj)
            {
                // Equal layers give equal integers, so the hash agrees with Equals.
                return (int)obj;
            }
        }

        [Serializable]
        public struct DataTileGroupStruct
        {
            public int groupId;
            /// <summary>
            /// Data tile that resolves attribute ids into HexCellAttr through GetCellConfigByID.
            /// </summary>
            public HexagonalMapDataTile dataTile;
        }

        /// <summary>
        /// Serialized mirror of m_DataTileGroupDict, refilled by OnBeforeSerialize and read back by
        /// OnAfterDeserialize; it is not kept in step at other times.
        /// </summary>
        public List<DataTileGroupStruct> m_DataTileGroupList = new List<DataTileGroupStruct>();
        /// <summary>
        /// Live lookup from group id to data tile, used by GetCellID and both GetCellAttr
        /// overloads.
        /// </summary>
        public Dictionary<int, HexagonalMapDataTile> m_DataTileGroupDict = new Dictionary<int, HexagonalMapDataTile>();  //瓦片字典

        /// <summary>
        /// Set in the inspector; OnAfterDeserialize builds the layer tilemap lookup and the
        /// per-layer cell id tables from it, keeping only the first entry for a repeated layer.
        /// </summary>
        public List<HexMapLayerStruct> mapLayerList = new List<HexMapLayerStruct>();

        /// <summary>
        /// Filled only in OnAfterDeserialize, so GetMap returns null for any layer not listed in
        /// mapLayerList.
        /// </summary>
        protected readonly Dictionary<HexMapLayer, Tilemap> m_MapLayerDictionary = new Dictionary<HexMapLayer, Tilemap>(new HexMapLayerComparer());

        /// <summary>
        /// Per layer, the one active surface object at each cell; a cell never holds two.
        /// </summary>
        private readonly Dictionary<HexMapLayer, Dictionary<Vector3Int, HexSurfaceObject>> m_SurfaceObjectDictionary = new Dictionary<HexMapLayer, Dictionary<Vector3Int, HexSurfaceObject>>();//地图上卡片Object字典
        /// <summary>
        /// Inactive surface objects keyed by their Type, which is the index into surfacePrefabArray
        /// they were made from.
        /// </summary>
        private readonly Dictionary<int, List<HexSurfaceObject>> m_SurfaceObjectPoolDictionary = new Dictionary<int, List<HexSurfaceObject>>(); //类型的Object对象池

        /// <summary>
        /// Active fog objects keyed by the id handed back to callers; removing an id here is what
        /// marks the fog as recycled.
        /// </summary>
        private readonly Dictionary<int, FogData> m_FogObjectDictionary = new Dictionary<int, FogData>();//地图上迷雾Object字典
        /// <summary>
        /// Inactive prefab fog keyed by its index in fogPrefabArray.
        /// </summary>
        private readonly Dictionary<int, List<FogData>> m_FogObjectPoolDictionary = new Dictionary<int, List<FogData>>(); //类型迷雾的Object对象池
        /// <summary>
        /// Inactive bundle fog keyed by asset bundle name.
        /// </summary>
        private readonly Dictionary<string, List<FogData>> m_FogObjectPoolDictionaryAB = new Dictionary<string, List<FogData>>(); //AB资源迷雾的Object对象池
        /// <summary>
        /// First prefab loaded for each bundle name, so later requests for that bundle instantiate
        /// it at once instead of loading again.
        /// </summary>
        private Dictionary<string, GameObject> m_FogABObjectDictionary = new Dictionary<string, GameObject>();//AB资源迷雾Object字典

        /// <summary>
        /// Serialized, flattened form of m_CellEventDictionary, one entry per layer and cell.
        /// </summary>
        public readonly List<PosAttrIDStruct> idList = new List<PosAttrIDStruct>();

        /// <summary>
        /// Per layer, the group id and attribute id stored at each cell; layer tables exist only
        /// for layers built in OnAfterDeserialize.
        /// </summary>
        private readonly Dictionary<HexMapLayer, Dictionary<Vector3Int, DataTileGroupAttrIDStruct>> m_CellEventDictionary = new Dictionary<HexMapLayer, Dictionary<Vector3Int, DataTileGroupAttrIDStruct>>(); //单元格位置字典

        public Camera m_MapCamera;   //世界摄像机

        public Camera m_BgCamera;   //背景摄像机

        [Serializable]
        public struct DataTileGroupAttrIDStruct
        {
            public int groupId;
            public int attrId;
        }

        [Serializable]
        public struct PosAttrIDStruct
        {
            public HexMapLayer layer;
            public Vector3Int pos;
            public int groupId;
            public int attrId;
        }

        /// <summary>
        /// Per layer, the height stored at each cell; layer tables are created on demand by
        /// AddCellHeight.
        /// </summary>
        private readonly Dictionary<HexMapLayer, Dictionary<Vector3Int, float>> m_heightDataDictionary = new Dictionary<HexMapLayer, Dictionary<Vector3Int, float>>(); //高度数据类型字典

        [HideInInspector]
        public BoundsInt groundSize;

        private Tilemap groundMap//获取地面图层
        {
            // Null when no Ground layer was registered from mapLayerList.
            get { return GetMap(HexMapLayer.Ground); }
        }

        /// <summary>
        /// Parent for instantiated surface objects; Init creates one when none is assigned.
        /// </summary>
        public Transform m_SOContainer; //存放从对象池拿出来的物体
        /// <summary>
        /// Indexed by surface object type; CreateSurfaceObject ignores types outside its bounds.
        /// </summary>
        public Transform[] surfacePrefabArray;

        /// <summary>
        /// Parent for instantiated fog objects; Init creates one when none is assigned.
        /// </summary>
        public Transform m_FogContainer; //存放迷雾预制 根据x,y格子坐标 实例化迷雾预制体
        /// <summary>
        /// Indexed by fog type in CreateFogObject(int, Vector3); only the transform of each entry
        /// is instantiated.
        /// </summary>
        public HexTilemapObject[] fogPrefabArray;
        /// <summary>
        /// 迷雾表示ID
        /// </summary>
        private int m_FogID = 0;

        #region Stage
        /// <summary>
        /// Stage content that LoadStage and ClearStage drive.
        /// </summary>
        public HexagonMapStage mapStage;
        #endregion

        #region Entity Relative
        public Transform m_EntityContainer; //存放实体对象
        #endregion

        #region Unity生命周期和数据处理
        private void Awake()
        {
            // Runs after Unity deserialization, so the layer dictionaries already exist when Init
            // clears them.
            Init();
        }

        private void OnDestroy()
        {
            // Lets the manager release what it holds for this map, such as the fog asset
            // references added in OnResLoad.
            Singleton<HexagonMapManager>.Instance().OnDestroy();
        }

        public void Init()
        {
            //没有放地图点物体的地方
            if (m_SOContainer == null)
            {
                // Containers are created only when the inspector left them empty and are parented
                // with zero offset and unit scale so children keep their own placement.
                m_SOContainer = new GameObject("m_SOContainer").transform;
                m_SOContainer.parent = this.transform;
                m_SOContainer.localPosition = Vector3.zero;
                m_SOContainer.localScale = Vector3.one;
            }

            if (m_FogContainer == null)
            {
                m_FogContainer = new GameObject("m_FogContainer").transform;
                m_FogContainer.parent = this.transform;
                m_FogContainer.localPosition = Vector3.zero;
                m_FogContainer.localScale = Vector3.one;
            }

            //子节点的瓦片渲染设为Chunk模式
            for (int i = 0; i < this.transform.childCount; ++i)
            {
                // Only direct children are checked; children without a TilemapRenderer are
                // skipped.
                TilemapRenderer tilemap = this.transform.GetChild(i).GetComponent<TilemapRenderer>();
                if (tilemap != null)
                {
                    tilemap.mode = TilemapRenderer.Mode.Chunk;
                }
            }

            //设置
            this.transform.position = new Vector3(0, 0, 5);

            // The map registers before its camera, then InitCell registers it once more.
            Singleton<HexagonMapManager>.Instance().SetMap(this);
            Singleton<HexagonMapManager>.Instance().SetCamera(m_MapCamera);

            InitCell();

            // Runs last, so any serialized cell ids, tile groups and painted tiles are cleared
            // once the map is registered.
            ClearData();
        }

        public void LoadStage(string assetBundleName)
        {
            mapStage.Load(assetBundleName);
        }

        public void ClearStage()
        {
            mapStage.DoDestroy();
        }

        //根据map层获取瓦片
        public Tilemap GetMap(HexMapLayer layer)
        {
            // Returns null for a layer that has no registered tilemap.
            m_MapLayerDictionary.TryGetValue(layer, out Tilemap map);
            return map;
        }

        //根据瓦片获取对应层级索引
        public HexMapLayer GetLayer(Tilemap map)
        {
            // Linear search over the registered layers; First throws InvalidOperationException
            // when the tilemap is not registered.
            return m_MapLayerDictionary.First(data => data.Value == map).Key;
        }


        #endregion

        #region 单元格处理

        //初始化单元格
        public void InitCell()
        {
            Singleton<HexagonMapManager>.Instance().SetMap(this);
        }

        /// <summary>
        /// Adds the group or replaces its tile, so a repeated groupID keeps only the last tile.
        /// </summary>
        public void LoadTile(int groupID, HexagonalMapDataTile dataTile)
        {
            //存在地图组字典
            if (m_DataTileGroupDict.ContainsKey(groupID))
            {
                m_DataTileGroupDict[groupID] = dataTile;
            }
            else
            {
                m_DataTileGroupDict.Add(groupID, dataTile);
            }
        }

        //获取图层对应瓦片属性ID
        public (int, int) GetCellID(Vector3Int pos, HexMapLayer layer)
        {
            //图层位置字典是否存在
            if (m_CellEventDictionary.TryGetValue(layer, out var cellPosDic))
            {
                //获取图层位置数据存放地图组和瓦片属性
                if (cellPosDic.TryGetValue(pos, out var data))
                {
                    //地图组瓦片是否有效
                    if (!m_DataTileGroupDict.TryGetValue(data.groupId, out var dataTile) || !dataTile)
                    {
                        return (0, 0);
                    }
                    else
                        return (data.groupId, data.attrId);
                }
            }
            return (0, 0);
        }

        //获取单元格属性
        public HexCellAttr GetCellAttr(Vector3Int pos, HexMapLayer layer)
        {
            if (m_CellEventDictionary.TryGetValue(layer, out var cellPosDic) == true)
            {
                if (cellPosDic.TryGetValue(pos, out var data) == true)
                {
                    // As in GetCellID, a missing group gives no data (here null) instead of throwing.
                    if (m_DataTileGroupDict.TryGetValue(data.groupId, out var dataTile) == false)
                    {
                        return null;
                    }
                    return dataTile.GetCellConfigByID(data.attrId);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns 0 for a cell or layer with no stored height, so "no height" and a height of 0
        /// read the same.
        /// </summary>
        public float GetCellHeight(Vector3Int pos, HexMapLayer layer = HexMapLayer.Ground)
        {
            if (m_heightDataDictionary.TryGetValue(layer, out var cellPosDic) == true)
            {
                if (cellPosDic.TryGetValue(pos, out var height) == true)
                {
                    return height;
                }
            }
            return 0;
        }
        //添加格子高度
        public void AddCellHeight(Vector3Int pos, float height, HexMapLayer layer = HexMapLayer.Ground)
        {
            if (m_heightDataDictionary.ContainsKey(layer) == true)
            {
                if (m_heightDataDictionary[layer].ContainsKey(pos) == true)
                {
                    m_heightDataDictionary[layer][pos] = height;
                }
                else
                {
                    m_heightDataDictionary[layer].Add(pos, height);
                }
            }
            else
            {
                m_heightDataDictionary.Add(layer, new Dictionary<Vector3Int, float>());
                m_heightDataDictionary[layer].Add(pos, height);
            }
        }
        //移除格子高度
        public void RemoveCellHeight(Vector3Int pos, HexMapLayer layer = HexMapLayer.Ground)
        {
            if (m_heightDataDictionary.ContainsKey(layer) == true)
            {
                if (m_heightDataDictionary[layer].ContainsKey(pos) == true)
                {
                    m_heightDataDictionary[layer].Remove(pos);
                }
            }
        }

        //获取单元格属性
        public HexCellAttr GetCellAttr(int groupId, int id)
        {
            if (m_DataTileGroupDict.TryGetValue(groupId, out var dataTile) == false)
            {
                return null;
            }
            return dataTile.GetCellConfigByID(id);
        }

        /// <summary>
        /// 序列化前 将字典存入列表
        /// </summary>
        public void OnBeforeSerialize()
        {
            // Cleared first because Unity may serialize many times, and each pass must not append
            // to the last.
            idList.Clear();

            //存储单元格 瓦片属性ID
            foreach (var layerInfo in m_CellEventDictionary)
            {
                foreach (var pos in layerInfo.Value)
                {
                    var info = new PosAttrIDStruct();
                    info.layer = layerInfo.Key;
                    info.pos = pos.Key;
                    info.groupId = pos.Value.groupId;
                    info.attrId = pos.Value.attrId;

                    idList.Add(info);
                }
            }


            // Rebuilt from the dictionary on every pass, so changes made through LoadTile are
            // picked up.
            m_DataTileGroupList.Clear();

            //存储瓦片地图组字典
            foreach (var dataTile in m_DataTileGroupDict)
            {
                var data = new DataTileGroupStruct();
                data.groupId = dataTile.Key;
                data.dataTile = dataTile.Value;

                m_DataTileGroupList.Add(data);
            }
        }

        /// <summary>
        /// 反序列化后 由列表重建字典
        /// </summary>
        public void OnAfterDeserialize()
        {
            // Both tables are rebuilt from scratch, so layers dropped from mapLayerList disappear
            // along with their cell ids.
            m_MapLayerDictionary.Clear();
            m_CellEventDictionary.Clear();

            // Where is evaluated lazily, so each check sees the layers added by earlier items and
            // a repeated layer keeps its first tilemap.
            foreach (var mapLayer in mapLayerList.Where(data => m_MapLayerDictionary.ContainsKey(data.layer) == false))
            {
                m_MapLayerDictionary.Add(mapLayer.layer, mapLayer.tilemap);
                m_CellEventDictionary.Add(mapLayer.layer, new Dictionary<Vector3Int, DataTileGroupAttrIDStruct>());
            }

            //恢复瓦片属性ID
            foreach (var info in idList)
            {
                var idInfo = new DataTileGroupAttrIDStruct();
                // Entries whose layer is not in mapLayerList are dropped; a repeated layer and
                // position in idList would make Add throw.
                if (m_CellEventDictionary.TryGetValue(info.layer, out var posDict))
                {
                    idInfo.groupId = info.groupId;
                    idInfo.attrId = info.attrId;
                    posDict.Add(info.pos, idInfo);

                    m_CellEventDictionary[info.layer] = posDict;
                }
            }

            //恢复瓦片地图组字典
            m_DataTileGroupDict.Clear();

            // Add throws on a repeated group id, which OnBeforeSerialize cannot produce since it
            // copies a dictionary.
            foreach (var dataTileInfo in m_DataTileGroupList)
            {
                m_DataTileGroupDict.Add(dataTileInfo.groupId, dataTileInfo.dataTile);
            }


        }

        //添加格位置字典
        public void AddCellDataID(Vector3Int pos, int groupid, int id, HexMapLayer layer)
        {
            if (m_CellEventDictionary.TryGetValue(layer, out var dict) == true)
            {
                var idInfo = new DataTileGroupAttrIDStruct();
                idInfo.groupId = groupid;
                idInfo.attrId = id;
                //存在该坐标,值的替换
                if (dict.ContainsKey(pos) == true)
                {
                    dict[pos] = idInfo;
                }
                else//不存在添加
                {
                    dict.Add(pos, idInfo);
                }
            }
        }

        //移除格位置字典
        public void RemoveCellDataID(Vector3Int pos, HexMapLayer layer)
        {
            if (m_CellEventDictionary.TryGetValue(layer, out var dict) == true)
            {
                //存在移除
                if (dict.ContainsKey(pos))
                {
                    dict.Remove(pos);
                }
            }
        }
        //清空图层位置字典
        public void ClearData(HexMapLayer layer)
        {
            if (m_CellEventDictionary.TryGetValue(layer, out var dict) == true)
            {
                dict.Clear();
            }

            //回收列表全部元素
            RecycleMapSurfaceObject(layer);
        }
        //清空瓦片字典
        public void ClearTileData()
        {
            m_DataTileGroupList.Clear();
            m_DataTileGroupDict.Clear();
        }
        //清空数据
        public void ClearData()
        {
            m_DataTileGroupList.Clear();
            m_DataTileGroupDict.Clear();

            m_heightDataDictionary.Clear();  //格子高度字典

            idList.Clear();

            //清除AB资源迷雾字典
            m_FogABObjectDictionary.Clear();

            //遍历每一层图层列表
            foreach (var posDatas in m_CellEventDictionary)
            {
                //图层具体位置坐标及其对应属性字典
                posDatas.Value.Clear();
            }

            //获取字典中所有图层的Tilemap组件列表
            foreach (var tilemaps in m_MapLayerDictionary)
            {
                //遍历每一层Tilemap 清除所有图层组件列表
                tilemaps.Value.ClearAllTiles();
            }
        }
        #endregion

        #region 地图表面场景物体

        /// <summary>
        /// 获取非当前活动的HexSurfaceObject对象
        /// </summary>
        /// <param name="typo"></param>
        /// <returns></returns>
        private HexSurfaceObject GetData(int typo)
        {
            // Prefers a pooled object of this type; pooled objects keep their Type, since the pool
            // is keyed by it.
            HexSurfaceObject so = null;

            //是否有类型的Object对象池
            if (m_SurfaceObjectPoolDictionary.TryGetValue(typo, out var list))
            {
                //从对象池中弹新对象
                so = AnoUtil.Pop(list);

                //设置Object对象为激活状态
                so?.gameObject.SetActive(true);
            }

            //Object对象为空
            if (so == null)
            {
                //通过预制体实例化对应类型的Object
                var objUse = GameObject.Instantiate(surfacePrefabArray[typo], m_SOContainer);

                //从实例化出来的obj对象中获取HexSurfaceObject组件
                so = objUse.GetComponent<HexSurfaceObject>();
                if (so == null)
                {
                    // Prefabs without the component still get one, so callers can rely on a
                    // HexSurfaceObject.
                    so = objUse.gameObject.AddComponent<HexSurfaceObject>();
                }

                // Type is set only on new instances and later decides which pool the object
                // returns to.
                so.Type = typo;
            }


            return so;
        }


        /// <summary>
        /// 创建表面场景物体
        /// </summary>
        /// <param name="typo"></param>
        /// <param name="pos"></param>
        /// <param name="sprite"></param>
        /// <param name="layer"></param>
        public void CreateSurfaceObject(int typo, Vector3Int pos, Sprite sprite, HexMapLayer layer = HexMapLayer.Ground)
        {
            //判断类型是否是对应的obj预制体列表
            if (typo >= 0 && typo < surfacePrefabArray.Length)
            {
                //判断当前层级是否已经拿过一次对象了
                if (m_SurfaceObjectDictionary.TryGetValue(layer, out var dict))
                {
                    //判断当前坐标点是否已经拿了一次对象了
                    if (dict.TryGetValue(pos, out var existSO))
                    {
                        //当重复一次类型时
                        if (existSO.Type == typo)
                        {
                            // Same type at the same cell reuses the object and only moves it and
                            // swaps the sprite.
                            existSO.SetPosition(pos, layer);
                            existSO.SetSprite(sprite);
                        }
                        else //类型不同时
                        {
                            //将原来的类型对象回池
                            RecycleSurfaceObject(pos, layer);

                            var so = GetData(typo);
                            so.SetPosition(pos, layer);
                            so.SetSprite(sprite);

                            dict.Add(pos, so);
                        }
                    }
                    else //没有在当前坐标点拿过对象
                    {
                        var so = GetData(typo);
                        so.SetPosition(pos, layer);
                        so.SetSprite(sprite);

                        dict.Add(pos, so);
                    }
                }
                else //当前层级没有拿过对象
                {
                    var so = GetData(typo);
                    so.SetPosition(pos, layer);
                    so.SetSprite(sprite);

                    // First object on this layer creates the layer's cell table.
                    dict = new Dictionary<Vector3Int, HexSurfaceObject>();
                    dict.Add(pos, so);

                    m_SurfaceObjectDictionary.Add(layer, dict);
                }
            }
        }

        /// <summary>
        /// 获得表面场景物体
        /// </summary>
        /// <returns></returns>
        public HexSurfaceObject GetSurfaceObject(Vector3Int pos, HexMapLayer layer)
        {
            //当前层级是否拿过总字典
            if (m_SurfaceObjectDictionary.TryGetValue(layer, out var dict))
            {
                //在字典中找到了对应指定坐标的object
                if (dict.TryGetValue(pos, out var so))
                {
                    return so;
                }
            }

            return null;
        }
        /// <summary>
        /// 回收表面场景物体
        /// </summary>
        public void RecycleSurfaceObject(Vector3Int pos, HexMapLayer layer)
        {
            //当前层级是否拿过总字典
            if (m_SurfaceObjectDictionary.TryGetValue(layer, out var dict))
            {
                //在字典中找到了对应指定坐标的object
                if (dict.TryGetValue(pos, out var so))
                {
                    //判断之前是否存过该类型的池子
                    if (m_SurfaceObjectPoolDictionary.TryGetValue(so.Type, out var list))
                    {
                        list.Add(so);
                    }
                    else //没存过
                    {
                        list = new List<HexSurfaceObject>();
                        list.Add(so);

                        m_SurfaceObjectPoolDictionary.Add(so.Type, list);
                    }

                    //对so物体的信息还原
                    so.SetSprite(null);

                    //设置为非激活状态

                    so.gameObject.SetActive(false);
                }

                // Remove on an absent cell is a no-op, so recycling an empty cell is harmless.
                dict.Remove(pos);
            }
        }
        /// <summary>
        /// 回收当前图层所有表面场景物体
        /// </summary>
        public void RecycleMapSurfaceObject()
        {
            RecycleMapSurfaceObject(HexMapLayer.Ground);
            RecycleMapSurfaceObject(HexMapLayer.Room);
            RecycleMapSurfaceObject(HexMapLayer.Room2);
        }

        /// <summary>
        /// 回收当前图层所有表面场景物体
        /// </summary>
        public void RecycleMapSurfaceObject(HexMapLayer layer)
        {
            //当前层级是否拿过总字典
            if (m_SurfaceObjectDictionary.TryGetValue(layer, out var dict))
            {
                //回池
                foreach (var kv in dict)
                {
                    //判断之前是否存过该类型的池子
                    if (m_SurfaceObjectPoolDictionary.TryGetValue(kv.Value.Type, out var list))
                    {
                        list.Add(kv.Value);
                    }
                    else //没存过
                    {
                        list = new List<HexSurfaceObject>();
                        list.Add(kv.Value);

                        m_SurfaceObjectPoolDictionary.Add(kv.Value.Type, list);
                    }

                    // Clears the sprite before pooling, as RecycleSurfaceObject does, so a reused
                    // object shows nothing stale.
                    kv.Value.SetSprite(null);
                    //设置为非激活状态
                    kv.Value.gameObject.SetActive(false);
                }

                //回池完成 清理字典
                dict.Clear();
            }
        }
        #endregion

        #region 迷雾对象
        /// <summary>
        /// Tracks one fog instance and where it returns when recycled: type stays -1 for bundle
        /// fog, and abname stays empty for prefab fog.
        /// </summary>
        private class FogData
        {
            /// <summary>
            /// The instantiated fog; positioning, activation and GetFogObject all work through it.
            /// </summary>
            public Transform fogTransform;  //迷雾Transform
            public int type = -1;
            /// <summary>
            /// An empty abname is what routes a recycled fog to the type pool instead of the bundle
            /// pool.
            /// </summary>
            public string abname = "";

            public FogData(Transform fogTrans, int fogType)
            {
                fogTransform = fogTrans;
                type = fogType;
            }

            public FogData(Transform fogTrans, string ab)
            {
                fogTransform = fogTrans;
                abname = ab;
            }
        }

        /// <summary>
        /// 获取启用迷雾类型预制体
        /// </summary>
        /// <param name="typo"></param>
        /// <returns></returns>
        private FogData GetFogData(int typo)
        {
            // Same pooling as GetData: reuse an inactive fog of this type, else instantiate
            // fogPrefabArray[typo] under m_FogContainer.
            FogData so = null;

            //是否有迷雾类型预制体对象池
            if (m_FogObjectPoolDictionary.TryGetValue(typo, out var list))
            {
                //从对象池中弹新对象
                so = AnoUtil.Pop(list);

                if (so != null)
                {
                    //设置Object对象为激活状态
                    so.fogTransform.gameObject.SetActive(true);
                }
            }

            //迷雾预制体为空
            if (so == null)
            {
                //通过预制体实例化对应类型的Object
                so = new FogData(Instantiate(fogPrefabArray[typo].transform, m_FogContainer), typo);
            }

            return so;
        }

        /// <summary>
        /// 迷雾ID
        /// </summary>
        public int GetFogID()
        {
            // Pre-increment, so the first id is 1 and ids never match the -1 failure value
            // returned by the create methods.
            return ++m_FogID;
        }
        /// <summary>
        /// 根据迷雾类型创建迷雾预制体
        /// </summary>
        /// <param name="typo"></param>
        /// <param name="pos"></param>
        public int CreateFogObject(int typo, Vector3 pos)
        {
            //判断类型是否是对应的obj预制体列表
            if (typo >= 0 && typo < fogPrefabArray.Length)
            {
                //获取启用迷雾类型预制体
                FogData so = GetFogData(typo);

                //设置obj迷雾预制体位置格子坐标
                so.fogTransform.position = pos;

                //给每个迷雾预制体进行身份ID
                int objectId = GetFogID();

                //将后续的新的迷雾预制体进行ID唯一表示
                m_FogObjectDictionary.Add(objectId, so);

                return objectId;
            }
            return -1;
        }
        //加载AB资源迷雾回调
        private void OnResLoad(object[] args, GameObject sp, IAssetRef assetRef)
        {
            var guid = (int)args[1];
            var abName = (string)args[2];
            var callback = (Action<int>)args[3];
            // Each loaded asset reference is handed to the manager.
            Singleton<HexagonMapManager>.Instance().AddFogObjectAssetRef(assetRef);
            // Only the first prefab per bundle name is cached; later loads still instantiate but
            // leave the cache as it is.
            if (m_FogABObjectDictionary.ContainsKey(abName) == false)
            {
                m_FogABObjectDictionary.Add(abName, sp);
            }
            var obj = Instantiate(sp, m_FogContainer);
            obj.transform.position = (Vector3)args[0];
            // The id enters m_FogObjectDictionary only here, so GetFogObject returns null and
            // RecycleFogObject does nothing until the load finishes.
            m_FogObjectDictionary.Add(guid, new FogData(obj.transform, abName));

            // The callback gets the same id that CreateFogObject already returned.
            callback?.Invoke(guid);
        }

        /// <summary>
        /// 加载预制体并实例化
        /// </summary>
        /// <param name="abName"></param>
        /// <param name="assetName"></param>
        /// <param name="pos"></param>
        /// <param name="guid"></param>
        /// <param name="callback"></param>
        public void LoadFogObject(string abName, string assetName, Vector3 pos, int guid, Action<int> callback)
        {
            // With a cached prefab the fog is built and the callback runs before this method
            // returns; otherwise both wait for OnResLoad.
            if (m_FogABObjectDictionary.TryGetValue(abName, out var ab))
            {
                var obj = Instantiate(ab, m_FogContainer);
                obj.transform.position = pos;
                m_FogObjectDictionary.Add(guid, new FogData(obj.transform, abName));


                callback?.Invoke(guid);
            }
            else
            {
                // Packs the position, id, bundle name and callback in the order OnResLoad reads
                // them; the load uses urgent priority.
                AssetLoader.LoadAssetAsGameObject(new object[] { pos, guid, abName, callback }, abName, assetName, true, 0, OnResLoad, null, eABLoadPriority.urgent);
            }
        }
        /// <summary>
        /// 创建迷雾预制体
        /// </summary>
        /// <param name="abName"></param>
        /// <param name="assetName"></param>
        /// <param name="pos"></param>
        /// <param name="callback"></param>
        public int CreateFogObject(string abName, string assetName, Vector3 pos, Action<int> callback)
        {
            // Returns -1 and creates nothing when either name is null or empty.
            if (string.IsNullOrEmpty(abName) == false && string.IsNullOrEmpty(assetName) == false)
            {
                //获取启用迷雾类型预制体
                FogData so = null;

                int guid = GetFogID();
                //是否有迷雾预制体对象池
                if (m_FogObjectPoolDictionaryAB.TryGetValue(abName, out var list))
                {
                    // A pooled instance from the same bundle is reused at once; an empty pool
                    // falls through to LoadFogObject.
                    so = AnoUtil.Pop(list);

                    if (so != null)
                    {
                        if (so != null)
                        {
                            //设置Object对象为激活状态
                            so.fogTransform.gameObject.SetActive(true);
                        }

                        //设置obj迷雾预制体位置格子坐标
                        so.fogTransform.position = pos;

                        //每个迷雾预制体进行身份ID
                        m_FogObjectDictionary.Add(guid, so);
                        callback?.Invoke(guid);
                    }
                    else
                    {
                        LoadFogObject(abName, assetName, pos, guid, callback);
                    }
                }
                else
                {
                    LoadFogObject(abName, assetName, pos, guid, callback);
                }
                return guid;
            }
            return -1;
        }
        /// <summary>
        /// 通过身份ID获取迷雾预制体
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public HexTilemapObject GetFogObject(int guid)
        {
            //在总身份ID存存储的容器
            if (m_FogObjectDictionary.TryGetValue(guid, out var so))
            {
                return so.fogTransform.GetComponent<HexTilemapObject>();
            }

            return null;
        }
        /// <summary>
        /// 回收指定身份ID的迷雾预制体
        /// </summary>
        /// <param name="guid"></param>
        public void RecycleFogObject(int guid)
        {
            //查找当前回收的迷雾预制体
            if (m_FogObjectDictionary.TryGetValue(guid, out var so))
            {
                // Bundle fog has a name and goes to the bundle pool; prefab fog has an empty name
                // and goes to its type pool.
                if (string.IsNullOrEmpty(so.abname))
                {
                    //判断当前类型是否已有对象池
                    if (m_FogObjectPoolDictionary.TryGetValue(so.type, out var list))
                    {
                        list.Add(so);
                    }
                    else //没有对象池
                    {
                        list = new List<FogData>();
                        list.Add(so);

                        m_FogObjectPoolDictionary.Add(so.type, list);
                    }
                }
                else
                {
                    //判断当前AB资源是否已有对象池
                    if (m_FogObjectPoolDictionaryAB.TryGetValue(so.abname, out var list))
                    {
                        list.Add(so);
                    }
                    else //没有对象池
                    {
                        list = new List<FogData>();
                        list.Add(so);

                        m_FogObjectPoolDictionaryAB.Add(so.abname, list);
                    }
                }


                //设置这个迷雾预制体为禁用状态
                so.fogTransform.gameObject.SetActive(false);

                //已回收，移除该身份ID
                m_FogObjectDictionary.Remove(guid);
            }
        }

        /// <summary>
        /// 回收全部迷雾预置体
        /// </summary>
        public void RecyleAllFogObject()
        {
            //遍历地图上全部迷雾
            foreach (var so in m_FogObjectDictionary)
            {
                if (string.IsNullOrEmpty(so.Value.abname))
                {
                    //判断之前是否存过该类型的池子
                    if (m_FogObjectPoolDictionary.TryGetValue(so.Value.type, out var list))
                    {
                        list.Add(so.Value);
                    }
                    else //没存过
                    {
                        list = new List<FogData>();
                        list.Add(so.Value);

                        m_FogObjectPoolDictionary.Add(so.Value.type, list);
                    }
                }
                else
                {
                    //判断之前是否存过该AB资源的池子
                    if (m_FogObjectPoolDictionaryAB.TryGetValue(so.Value.abname, out var list))
                    {
                        list.Add(so.Value);
                    }
                    else //没存过
                    {
                        list = new List<FogData>();
                        list.Add(so.Value);

                        m_FogObjectPoolDictionaryAB.Add(so.Value.abname, list);
                    }
                }


                //设置为非激活状态
                so.Value.fogTransform.gameObject.SetActive(false);
            }

            //回池完成 清理字典
            m_FogObjectDictionary.Clear();
        }

        #endregion
    }

}
