/*
 * Serializable record of one map cell. It holds the tile (group and cell indices, grid type,
 * position) and one entity (type, entity-layer group and item indices, hide flag) in a single flat
 * object. ModMapData groups these cells with a mod ID, origin and size. Unlike HexCellInfo, each
 * cell carries at most one entity, with no entity list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace IsoTilemapGame
{
    [Serializable]
    public class ModCellInfo
    {
        /// <summary>
        /// The extra indices default to 0 when omitted. isHide is not a parameter and starts false.
        /// </summary>
        public ModCellInfo(int GroupID, int CellID,
            Vector3Int Pos, CellType cellType, GridType gridType,
            bool IsNone, float Height,
            int ExtraGroupID = 0, int ExtraID = 0)
        {
            groupID = GroupID;
            cellID = CellID;
            pos = Pos;
            this.gridType = gridType;
            entityType = cellType;
            isNone = IsNone;
            height = Height;
            extraGroupID = ExtraGroupID;
            extraID = ExtraID;
        }

        /// <summary>
        /// Overwrites both room coordinates together.
        /// </summary>
        public void SetTargetRoomPos(int x, int y)
        {
            roomX = x;
            roomY = y;
        }

        //List Index
        public int groupID;

        //Tile Index
        public int cellID;

        public GridType gridType;

        //实体类型
        public CellType entityType;

        //Entity Layer 下的Index
        public int extraGroupID;

        //Group下的ItemList用
        //Group的ID是extraID
        public int extraID;
        public bool isHide;

        public Vector3Int pos;

        //实际地图中不需要注册cell的index
        public bool isNone;

        //备用冗余数据
        public float height;

        /// <summary>
        /// Both stay -1 until SetTargetRoomPos is called.
        /// </summary>
        public int roomX = -1;
        public int roomY = -1;
    }

    [Serializable]
    public class ModMapData
    {
        public string modID;
        public Vector3Int origin;
        public int sizeX;
        public int sizeY;
        public List<ModCellInfo> cellInfo;
    }
}
