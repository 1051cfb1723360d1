/*
 * GameMap turns serialized cell and pre-placement IDs into runtime cell data, a pathfinding grid
 * and per-area groupings. GameMapBase.Init calls InitCell before it clears the ID tables. InitCell
 * builds a GameCellData for each cell, registers an IsoAStarPoint with the map's IsoAStar and
 * files the cell under its area. It then groups pre-placement IDs by the area of their cell. Area
 * unlock flags are kept here, and placement IDs are mirrored into parallel lists for Unity
 * serialization.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
namespace IsoTilemapGame
{
    internal class GameMapRecordData
    {
        public IsoAStar aStar;
        public Dictionary<Vector3Int, GameCellData> gridDatas;
        public Dictionary<int, Dictionary<Vector3Int, int>> prePlaceDatas;
        public Dictionary<int, List<GameCellData>> areaGridDatas;
    }

    [ExecuteInEditMode]
    public class GameMap : GameMapBase
    {
        private static readonly Dictionary<int, GameMapRecordData> m_MapDataDict = new Dictionary<int, GameMapRecordData>();
        /// <summary>
        /// These lists are the serialized mirror of m_PlaceDataIdDictionary, written in
        /// OnBeforeSerialize and read in OnAfterDeserialize, and they must stay the same length.
        /// </summary>
        public List<Vector3Int> placePositionList = new List<Vector3Int>();
        public List<int> placeIdList = new List<int>();
        protected readonly Dictionary<Vector3Int, int> m_PlaceDataIdDictionary = new Dictionary<Vector3Int, int>();
        // 区域解锁数据
        protected readonly Dictionary<int, bool> m_AreaUnLockDatas = new Dictionary<int, bool>();
        private Dictionary<Vector3Int, GameCellData> m_GridDatas = new Dictionary<Vector3Int, GameCellData>();
        // 预放置物数据
        private Dictionary<int, Dictionary<Vector3Int, int>> m_PrePlaceDatas = new Dictionary<int, Dictionary<Vector3Int, int>>();
        /// <summary>
        /// Maps an area ID to its cells, in the order AddMapData received them.
        /// </summary>
        private Dictionary<int, List<GameCellData>> m_AreaGridDatas = new Dictionary<int, List<GameCellData>>();
        protected IsoAStar m_AStar = new IsoAStar();
        public IsoAStar aStar => m_AStar;
        public SurfaceManager surfaceManager;

        public void SetAreaUnlockStatus(int areaId, bool unlock)
        {
            if (m_AreaUnLockDatas.ContainsKey(areaId))
            {
                m_AreaUnLockDatas[areaId] = unlock;
            }
            else
            {
                m_AreaUnLockDatas.Add(areaId, unlock);
            }
        }

        public void ClearUnlockData()
        {
            m_AreaUnLockDatas.Clear();
        }

        public bool IsAreaUnlock(int areaId)
        {
            // An area that was never set reads as locked.
            return m_AreaUnLockDatas.TryGetValue(areaId, out var result) && result;
        }

        /// <summary>
        /// ID pairs are copied by index. Dictionary.Add throws on a position already present, and
        /// each ID list must be at least as long as its position list.
        /// </summary>
        public void AddData(GameMapData data)
        {
            // 初始化格子数据
            var count = data.positionList.Count;
            for (int i = 0; i < count; i++)
            {
                m_CellDataIdDictionary.Add(data.positionList[i], data.idList[i]);
            }

            count = data.placePositionList.Count;
            for (int i = 0; i < count; i++)
            {
                m_PlaceDataIdDictionary.Add(data.placePositionList[i], data.placeIdList[i]);
            }
        }

        public override void InitCell()
        {
            // dataTile must be a MapDataTile; otherwise the cast gives null and the first config
            // lookup throws. Each config is cast to CellAttr.
            MapDataTile mapDataTile = dataTile as MapDataTile;
            foreach (var kv in m_CellDataIdDictionary)
            {
                var config = mapDataTile.GetCellConfigByID(kv.Value);
                var data = new GameCellData(mapId, kv.Key, (CellAttr)config);
                data.SetLinkData(mapDataTile.GetLinkData(kv.Key));
                AddMapData(data);
            }
            // Cells must be added first, because AddPrePlaceData needs a position's cell to find
            // its area and ignores positions without one.
            foreach (var kv in m_PlaceDataIdDictionary)
            {
                AddPrePlaceData(kv.Key, kv.Value);
            }
        }
        // 添加地图数据
        protected void AddMapData(GameCellData data)
        {
            // Dictionary.Add throws on a duplicate position, so each cell can be added only once.
            m_GridDatas.Add(data.position, data);
            var asp = new IsoAStarPoint(data);
            m_AStar.AddMapPoint(asp);
            AddMapDataToArea(data);
        }

        public bool hasCellData(Vector3Int pos)
        {
            return m_GridDatas.ContainsKey(pos);
        }

        public bool GetCellData(Vector3Int pos, out GameCellData data)
        {
            return m_GridDatas.TryGetValue(pos, out data);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a position with no cell, whereas the out overload above
        /// returns false.
        /// </summary>
        public GameCellData GetCellData(Vector3Int pos)
        {
            return m_GridDatas[pos];
        }

        public void AddPrePlaceData(Vector3Int pos, int id)
        {
            // Pre-placements are grouped by area ID and then by position. Adding the same position
            // twice within an area makes Add throw.
            if (m_GridDatas.TryGetValue(pos, out var data))
            {
                if (m_PrePlaceDatas.TryGetValue(data.areaID, out var dict))
                {
                    dict.Add(pos, id);
                }
                else
                {
                    dict = new Dictionary<Vector3Int, int>
                    {
                        { pos, id }
                    };
                    m_PrePlaceDatas.Add(data.areaID, dict);
                }
            }
        }

        /// <summary>
        /// For each pre-placement in the area, the callback receives mapId, areaId, the config's
        /// configID and flip, and the cell position. An unknown area does nothing.
        /// </summary>
        public void LoadSundriseByArea(int areaId, OnSundriseCreate_Delegate onSundriseCreate)
        {
            if (m_PrePlaceDatas.TryGetValue(areaId, out var areaDatas))
            {
                foreach (var kv in areaDatas)
                {
                    var data = GetPrePlaceData(kv.Value);
                    onSundriseCreate(mapId, areaId, data.configID, data.flip, kv.Key);
                }
            }
        }

        public void LoadAllLockSundrise(OnSundriseCreate_Delegate onSundriseCreate)
        {
            // Lock status here comes from MapManager for this mapId, not from m_AreaUnLockDatas.
            foreach (var areaId in m_PrePlaceDatas.Keys.Where(areaId => !MapManager.IsAreaUnlock(mapId, areaId)))
            {
                LoadSundriseByArea(areaId, onSundriseCreate);
            }
        }

        protected void AddMapDataToArea(GameCellData data)
        {
            if (m_AreaGridDatas.TryGetValue(data.areaID, out var list))
            {
                list.Add(data);
                return;
            }
            list = new List<GameCellData> { data };
            m_AreaGridDatas.Add(data.areaID, list);
        }

        /// <summary>
        /// Each call returns a new list. A positive ID gives that area's cells and 0 gives every
        /// cell. -1 gives cells whose isUnlock is false and -2 gives unlocked cells. Any other
        /// negative ID gives an empty list.
        /// </summary>
        public List<GameCellData> GetAreaDatas(int areaId)
        {
            var result = new List<GameCellData>();
            if (areaId > 0)
            {
                if (m_AreaGridDatas.TryGetValue(areaId, out var list))
                {
                    foreach (var data in list)
                    {
                        result.Add(data);
                    }
                }
            }
            else
            {
                switch (areaId)
                {
                    case 0:
                        foreach (var kv in m_GridDatas)
                        {
                            result.Add(kv.Value);
                        }
                        break;
                    case -1:
                        foreach (var kv in m_GridDatas)
                        {
                            if (kv.Value.isUnlock == false)
                            {
                                result.Add(kv.Value);
                            }
                        }
                        break;
                    case -2:
                        foreach (var kv in m_GridDatas)
                        {
                            if (kv.Value.isUnlock)
                            {
                                result.Add(kv.Value);
                            }
                        }
                        break;
                }
            }
            return result;
        }

        [ContextMenu("清除数据")]
        public override void ClearData()
        {
            // The base call clears the cell ID table and this override clears the placement IDs.
            // After Init, GetPrePlaceData by position returns null until AddPlaceDataID adds
            // entries; the area-grouped data built by InitCell remains.
            base.ClearData();
            placePositionList.Clear();
            placeIdList.Clear();
            m_PlaceDataIdDictionary.Clear();
        }

        public override void ResetDataMap()
        {
            int drawMode = 0;
            // The data layer (layer 0) is redrawn from positionList, which holds the cell
            // positions as of the last OnBeforeSerialize. Layer 0 must be registered.
            var map = dataMap;
            map.ClearAllTiles();
            if (drawMode == 0)
            {
                foreach (var pos in positionList)
                {
                    map.SetTile(pos, dataTile);
                }
            }
            else
            {
                foreach (var pos in placePositionList)
                {
                    map.SetTile(pos, dataTile);
                }
            }
        }

        public PrePlaceData GetPrePlaceData(Vector3Int pos)
        {
            if (!m_PlaceDataIdDictionary.TryGetValue(pos, out var id))
            {
                return null;
            }
            // dataTile must be a MapDataTile for this cast.
            return ((MapDataTile)dataTile).GetPreConfigByID(id);
        }

        public PrePlaceData GetPrePlaceData(int id)
        {
            return ((MapDataTile)dataTile).GetPreConfigByID(id);
        }

        public void AddPlaceDataID(Vector3Int pos, int id)
        {
            // An ID already stored for the position is overwritten.
            if (m_PlaceDataIdDictionary.ContainsKey(pos))
            {
                m_PlaceDataIdDictionary[pos] = id;
            }
            else
            {
                m_PlaceDataIdDictionary.Add(pos, id);
            }
        }

        public void RemovePlaceDataID(Vector3Int pos)
        {
            m_PlaceDataIdDictionary.Remove(pos);
        }

        public bool GetPlaceDataID(Vector3Int pos, out int id)
        {
            return m_PlaceDataIdDictionary.TryGetValue(pos, out id);
        }

        public override void OnBeforeSerialize()
        {
            base.OnBeforeSerialize();
            // Both lists are rebuilt from the dictionary, so they match it entry for entry in
            // enumeration order.
            placePositionList.Clear();
            placeIdList.Clear();
            foreach (var kv in m_PlaceDataIdDictionary)
            {
                placePositionList.Add(kv.Key);
                placeIdList.Add(kv.Value);
            }
        }

        public override void OnAfterDeserialize()
        {
            base.OnAfterDeserialize();
            // Entries are rebuilt by index, and a repeated position in the lists makes Add throw.
            m_PlaceDataIdDictionary.Clear();
            var count = placePositionList.Count;
            for (int i = 0; i < count; i++)
            {
                m_PlaceDataIdDictionary.Add(placePositionList[i], placeIdList[i]);
            }
        }

    }
}
