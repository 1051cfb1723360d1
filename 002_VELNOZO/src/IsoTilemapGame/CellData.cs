/*
 * CellAttrBase holds per-config cell fields. CellData pairs a grid position with those attributes,
 * a barrier cost and optional link data, and AStarPoint reads these to cost and connect cells.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace IsoTilemapGame
{
    public class CellAttrBase
    {
        /// <summary>
        /// 配置唯一的ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 区域ID
        /// </summary>
        public int areaID;
        /// <summary>
        /// 障碍权重
        /// </summary>
        public float barrier = 0;
        /// <summary>
        /// 是否允许通行
        /// </summary>
        public bool allowPass = true;
        /// <summary>
        /// 颜色
        /// </summary>
        [JsonIgnore]
        public Color color = Color.white;
    }

    public class CellData
    {
        public Vector3Int position
        {
            get;
            private set;
        }
        /// <summary>
        /// 链接数据
        /// </summary>
        public LinkData linkData
        {
            get;
            private set;
        }
        /// <summary>
        /// 是否是链接位置
        /// </summary>
        public bool isLinkPos
        {
            get;
            private set;
        }
        /// <summary>
        /// 属于地图的编号
        /// </summary>
        public int mapId
        {
            get;
            private set;
        }
        protected float m_Barrier = 0;
        protected readonly CellAttrBase m_CellAttr;

        public CellData(int mapId, Vector3Int pos, CellAttrBase cellAttr)
        {
            this.mapId = mapId;
            position = pos;
            m_CellAttr = cellAttr;
            // The barrier is copied once here, so a later change to cellAttr.barrier does not
            // affect this cell.
            m_Barrier = cellAttr.barrier;
        }

        /// <summary>
        /// In the position-only form, mapId stays 0, the attribute reference stays null and the
        /// barrier is 0.
        /// </summary>
        public CellData(Vector3Int pos)
        {
            position = pos;
        }

        public virtual float barrier => m_Barrier;

        public virtual float barrierToDistance => barrier;

        /// <summary>
        /// Base cells are always passable, and AStarPoint.canPass forwards this value.
        /// </summary>
        public virtual bool canPass => true;

        public void SetLinkData(LinkData data)
        {
            linkData = data;
            // Passing null clears the link flag, so direction lookups fall back to grid offsets.
            isLinkPos = linkData != null;
        }
    }
}
