/*
 * Holds map configuration on a tile asset: cell attributes and pre-placement data keyed by ID, and
 * link data keyed by source position. The serialized lists are copied into dictionaries at two
 * different times. Cell and pre-place entries are copied in OnAfterDeserialize, while link entries
 * are copied only in InitConfig, so GetLinkData returns null until InitConfig has run. AddData
 * merges another tile's entries into these dictionaries only.
 */
using System.Collections.Generic;
using UnityEngine.Tilemaps;
using UnityEngine;
using System;

namespace UnityEngine
{
    [Serializable]
    [CreateAssetMenu(fileName = "MapDataTile", menuName = "Tiles/Map Data Tile")]
    public class MapDataTile : MapDataTileBase
    {
        /// <summary>
        /// Left empty like the base hook.
        /// </summary>
        protected override void SetTitleShow(IsoTilemapGame.GameMapBase map,Vector3Int position, ref TileData tileData)
        {
        }

        public List<IsoTilemapGame.CellAttr> cellConfigList = new List<IsoTilemapGame.CellAttr>();
        private Dictionary<int, IsoTilemapGame.CellAttr> m_CellConfigDictionary = new Dictionary<int, IsoTilemapGame.CellAttr>();

        public List<IsoTilemapGame.PrePlaceData> preConfigList = new List<IsoTilemapGame.PrePlaceData>();
        private Dictionary<int, IsoTilemapGame.PrePlaceData> m_PrePlaceConfigDictionary = new Dictionary<int, IsoTilemapGame.PrePlaceData>();


        public List<IsoTilemapGame.LinkData> linkDatas = new List<IsoTilemapGame.LinkData>();
        /// <summary>
        /// Keyed by sourcePos, so there is at most one link per source position.
        /// </summary>
        private readonly Dictionary<Vector3Int, IsoTilemapGame.LinkData> m_LinkDatas = new Dictionary<Vector3Int, IsoTilemapGame.LinkData>();

        /// <summary>
        /// Returns the CellAttr as its base type, or null when the ID is absent.
        /// </summary>
        public override IsoTilemapGame.CellAttrBase GetCellConfigByID(int id)
        {
            if (m_CellConfigDictionary.TryGetValue(id, out IsoTilemapGame.CellAttr config))
            {
                return config;
            }

            return null;
        }
        public IsoTilemapGame.PrePlaceData GetPreConfigByID(int id)
        {
            if (m_PrePlaceConfigDictionary.TryGetValue(id, out IsoTilemapGame.PrePlaceData config))
            {
                return config;
            }
            return null;
        }

        
        public override void OnAfterDeserialize()
        {
            m_CellConfigDictionary.Clear();
            foreach (var item in cellConfigList)
            {
                // Duplicate IDs keep the first entry in list order; pre-place data below follows
                // the same rule.
                if (!m_CellConfigDictionary.ContainsKey(item.ID))
                {
                    m_CellConfigDictionary.Add(item.ID, item);
                }
            }

            m_PrePlaceConfigDictionary.Clear();
            foreach (var item in preConfigList)
            {
                if (!m_PrePlaceConfigDictionary.ContainsKey(item.ID))
                {
                    m_PrePlaceConfigDictionary.Add(item.ID, item);
                }
            }
        }

        public override void InitConfig()
        {
            // Clearing first also discards links that AddData merged in.
            m_LinkDatas.Clear();
            foreach (var item in linkDatas)
            {
                // Init is called on every link before its sourcePos is read as the key, including
                // links then rejected as duplicates.
                item.Init();
                if (!m_LinkDatas.ContainsKey(item.sourcePos))
                {
                    m_LinkDatas.Add(item.sourcePos, item);
                }
                else
                {
                    // A second link at the same position is logged with its name and position and
                    // skipped, so the first one stays.
                    Debug.LogError($"${"连接数据出现重复配置，名称："}{item.name} {"位置："}{item.sourcePos}");
                }
            }
        }

        public IsoTilemapGame.LinkData GetLinkData(Vector3Int pos)
        {
            if (m_LinkDatas.TryGetValue(pos, out IsoTilemapGame.LinkData linkData))
            {
                return linkData;
            }
            return null;
        }

        /// <summary>
        /// IDs or positions already present are kept and incoming ones are skipped silently, unlike
        /// InitConfig, which logs link duplicates. Nothing is added to the lists, so a later
        /// OnAfterDeserialize or InitConfig clears the merged entries.
        /// </summary>
        public void AddData(MapDataTile dataTile)
        {
            foreach (var cellconfig in dataTile.cellConfigList)
            {
                if (!m_CellConfigDictionary.ContainsKey(cellconfig.ID))
                {
                    m_CellConfigDictionary.Add(cellconfig.ID, cellconfig);
                }
            }

            foreach (var cellconfig in dataTile.preConfigList)
            {
                if (!m_PrePlaceConfigDictionary.ContainsKey(cellconfig.ID))
                {
                    m_PrePlaceConfigDictionary.Add(cellconfig.ID, cellconfig);
                }
            }

            foreach (var item in dataTile.linkDatas)
            {
                item.Init();
                if (!m_LinkDatas.ContainsKey(item.sourcePos))
                {
                    m_LinkDatas.Add(item.sourcePos, item);
                }
            }
        }
    }
}
