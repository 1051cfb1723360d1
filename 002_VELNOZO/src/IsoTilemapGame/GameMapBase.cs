/*
 * GameMapBase keeps cell config IDs by position and Tilemaps by layer, with layer 0 as the data
 * layer. Unity does not serialize dictionaries, so OnBeforeSerialize copies them into parallel
 * lists and OnAfterDeserialize rebuilds them. Init sets the map ID and switches child
 * TilemapRenderers to chunk mode. It then lets the subclass build runtime data through InitCell
 * before clearing the ID tables and the data layer's tiles.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.Tilemaps;
namespace IsoTilemapGame
{
    /// <summary>
    /// This is the pre-placement config entry that the data tile returns from GetPreConfigByID.
    /// </summary>
    [System.Serializable]
    public class PrePlaceData
    {
        // 生成的ID
        public int ID;
        // 配置表ID
        public int configID;
        /// <summary>
        /// 翻转
        /// </summary>
        public bool flip;
        /// <summary>
        /// 颜色
        /// </summary>
        public Color color = Color.white;
    }

    public class GameMapBase : MonoBehaviour, ISerializationCallbackReceiver
    {
        public List<MapLayerStruct> mapLayerList = new List<MapLayerStruct>();
        protected readonly Dictionary<int, Tilemap> m_MapLayerDictionary = new Dictionary<int, Tilemap>();
        public List<Vector3Int> positionList = new List<Vector3Int>();
        public List<int> idList = new List<int>();
        protected readonly Dictionary<Vector3Int, int> m_CellDataIdDictionary = new Dictionary<Vector3Int, int>();
        public MapDataTileBase dataTile;
        /// <summary>
        /// Null when no layer 0 Tilemap is registered.
        /// </summary>
        protected Tilemap dataMap => GetMap(0);
        public void RefreshTile(Vector3Int pos)
        {
            // The null-conditional skips a missing data layer. RefreshDataMap and ResetDataMap
            // require layer 0 to exist.
            dataMap?.RefreshTile(pos);
        }

        public int mapId
        {
            get;
            protected set;
        }

        public void Init(int mapId)
        {
            this.mapId = mapId;
            for (int i = 0; i < transform.childCount; i++)
            {
                var child = transform.GetChild(i);
                var render = child.GetComponent<TilemapRenderer>();
                if (render != null)
                {
                    render.mode = TilemapRenderer.Mode.Chunk;
                }
            }
            // InitCell must run before ClearData, because it reads the ID tables that ClearData
            // empties.
            InitCell();
            ClearData();
            // 清理显示
            if (dataMap != null)
            {
                dataMap.ClearAllTiles();
            }
        }

        public virtual void InitCell()
        {
        }

        public virtual void OnBeforeSerialize()
        {
            positionList.Clear();
            idList.Clear();
            foreach (var kv in m_CellDataIdDictionary)
            {
                positionList.Add(kv.Key);
                idList.Add(kv.Value);
            }
            // The layer list is rebuilt only in play mode. In the editor the serialized list is
            // kept as it is and feeds the dictionary on load.
            if (Application.isPlaying)
            {
                mapLayerList.Clear();
                foreach (var kv in m_MapLayerDictionary)
                {
                    mapLayerList.Add(new MapLayerStruct()
                    {
                        layer = kv.Key,
                        tilemap = kv.Value
                    });
                }
            }
        }

        public virtual void OnAfterDeserialize()
        {
            m_CellDataIdDictionary.Clear();
            var count = positionList.Count;
            for (int i = 0; i < count; i++)
            {
                m_CellDataIdDictionary.Add(positionList[i], idList[i]);
            }
            m_MapLayerDictionary.Clear();
            // Where is evaluated lazily during the loop, so its check sees layers already added.
            // With two entries for layer 1, only the first is kept.
            foreach (var data in mapLayerList.Where(data => !m_MapLayerDictionary.ContainsKey(data.layer)))
            {
                m_MapLayerDictionary.Add(data.layer, data.tilemap);
            }
        }

        public void AddMap(Tilemap map, int layer)
        {
            // Dictionary.Add throws if the layer is already registered.
            m_MapLayerDictionary.Add(layer, map);
        }

        public Tilemap GetMap(int layer)
        {
            // Returns null for an unregistered layer.
            m_MapLayerDictionary.TryGetValue(layer, out var map);
            return map;
        }

        public Tilemap[] GetAllMap()
        {
            return m_MapLayerDictionary.Values.ToArray();
        }

        public int[] GetAllLayer()
        {
            return m_MapLayerDictionary.Keys.ToArray();
        }

        public CellAttrBase GetCellAttr(Vector3Int pos)
        {
            // Null when the position has no ID; otherwise the tile resolves the config.
            if (!m_CellDataIdDictionary.TryGetValue(pos, out var id))
            {
                return null;
            }
            return dataTile.GetCellConfigByID(id);
        }

        public void AddCellDataID(Vector3Int pos, int id)
        {
            if (m_CellDataIdDictionary.ContainsKey(pos))
            {
                m_CellDataIdDictionary[pos] = id;
            }
            else
            {
                m_CellDataIdDictionary.Add(pos, id);
            }
        }

        public void RemoveCellDataID(Vector3Int pos)
        {
            m_CellDataIdDictionary.Remove(pos);
        }

        public bool GetCellDataID(Vector3Int pos, out int id)
        {
            return m_CellDataIdDictionary.TryGetValue(pos, out id);
        }

        public virtual void ClearData()
        {
            // The dictionary and its serialized lists are cleared together, so the next
            // serialization writes no old entries.
            m_CellDataIdDictionary.Clear();
            positionList.Clear();
            idList.Clear();
        }

        public void RefreshDataMap()
        {
            dataMap.RefreshAllTiles();
        }

        public virtual void ResetDataMap()
        {
            var map = dataMap;
            map.ClearAllTiles();
            foreach (var pos in positionList)
            {
                map.SetTile(pos, dataTile);
            }
        }

    }
}
