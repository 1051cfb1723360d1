/*
 * Serializable records describing a hex map for saving and loading. HexMapData holds a mod ID, an
 * origin, a size and a list of HexCellInfo entries. Each cell stores its group and tile indices,
 * grid position and grid type, plus a list of HexEntityInfo entries for the entities placed on it.
 * The entity list is null until InitEntityList creates it, so InitEntityList has to run before
 * AddEntity.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace IsoTilemapGame
{
    [Serializable]
    public class HexEntityInfo
    {
        public HexEntityInfo(CellType entityType, int extraGroupID, int extraID, bool isHide)
        {
            this.entityType = entityType;
            this.extraGroupID = extraGroupID;
            this.extraID = extraID;
            this.isHide = isHide;
        }
        //实体类型
        public CellType entityType;

        //Entity Layer 下的Index
        public int extraGroupID;

        //Group下的ItemList用
        //Group的ID是extraID
        public int extraID;

        public bool isHide;

        //暂时针对BombBuild的，需要知道爆炸后以周围哪些类型位置刷新，和以什么类型进行替换刷新
        public int refreshType;
        /// <summary>
        /// The constructor does not set this field or refreshType, so both stay 0 until assigned.
        /// </summary>
        public int replaceType;
        
    }

    [Serializable]
    public class HexCellInfo
    {
        public HexCellInfo(int GroupID, int CellID,
            Vector3Int Pos, GridType gridType,
            bool IsNone, float Height)
        {
            groupID = GroupID;
            cellID = CellID;
            pos = Pos;
            this.gridType = gridType;
            isNone = IsNone;
            height = Height;
        }

        /// <summary>
        /// Replaces any existing list, so entities already added are dropped.
        /// </summary>
        public void InitEntityList()
        {
            entityInfo = new List<HexEntityInfo>();
        }

        /// <summary>
        /// Throws if InitEntityList has not run, since entityInfo starts null. Duplicate entries
        /// are kept, not merged.
        /// </summary>
        public void AddEntity(HexEntityInfo EntityInfo)
        {
            entityInfo.Add(EntityInfo);
        }

        //List Index
        public int groupID;

        //Tile Index
        public int cellID;
        public GridType gridType;
        public Vector3Int pos;

        //实际地图中不需要注册cell的index
        public bool isNone;

        //备用冗余数据
        public float height;
        public List<HexEntityInfo> entityInfo;

        /// <summary>
        /// Both room coordinates stay -1 until assigned. Nothing in this file sets them.
        /// </summary>
        public int roomX = -1;
        public int roomY = -1;
    }

    [Serializable]
    public class HexMapData
    {
        public string modID;
        public Vector3Int origin;
        public int sizeX;
        public int sizeY;
        public List<HexCellInfo> cellInfo;
    }
}
