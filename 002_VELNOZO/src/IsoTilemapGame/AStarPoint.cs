/*
 * AStarPoint is the per-cell search node for AStar. It wraps a CellData, holds the G, H and F
 * costs and the parent that the search fills in, and reports its neighbour cells. Only CountF and
 * Clear change the costs, and AStar calls Clear on every touched point before a new search. Costs
 * are Manhattan distance plus the cell's barrierToDistance. Each direction prefers a link target
 * from the cell's LinkData over the plain grid offset.
 */
using UnityEngine;

namespace IsoTilemapGame
{
    /// <summary>
    /// A星点
    /// </summary>
    public class AStarPoint
    {
        public Vector3Int position;
        public float F, G, H;
        public AStarPoint parent;
        protected readonly CellData m_Data;
        /// <summary>
        /// This flag records that CountF has run since the last Clear. It is needed because G
        /// starts at 0, so the lower-G test alone would never accept a first value.
        /// </summary>
        private bool m_IsCount;

        public AStarPoint(CellData data)
        {
            // data must be non-null, because its position is read here and every property reads it
            // later.
            m_Data = data;
            position = data.position;
        }

        public virtual bool canPass => m_Data.canPass;
        /// <summary>
        /// 重新计算F
        /// </summary>
        public void CountF(AStarPoint parent, AStarPoint endPos)
        {
            // Values are set on the first call after Clear, or when the path through this parent
            // is cheaper than the stored one.
            var g = CountG(parent);
            if (g < G || !m_IsCount)
            {
                G = g;
                H = CountH(endPos);
                F = G + H;
                this.parent = parent;
                m_IsCount = true;
            }
        }
        /// <summary>
        /// 计算G值
        /// </summary>
        protected virtual float CountG(AStarPoint parent)
        {
            // The step cost is the Manhattan distance to the parent plus this cell's
            // barrierToDistance. Example: one step from a parent with G 3 into a cell with barrier
            // 0.5 gives G 4.5. A distant link target costs its full distance.
            return parent.G + CountDistance(parent) + m_Data.barrierToDistance;
        }
        /// <summary>
        /// 计算H值
        /// </summary>
        protected virtual float CountH(AStarPoint endPos)
        {
            return CountDistance(endPos);
        }
        /// <summary>
        /// 计算距离
        /// </summary>
        protected virtual float CountDistance(AStarPoint pos)
        {
            // x and y only, with z ignored: from (1, 2) to (4, -1) the distance is 3 + 3 = 6.
            var x = Mathf.Abs(pos.position.x - position.x);
            var y = Mathf.Abs(pos.position.y - position.y);
            return x + y;
        }

        public void Clear()
        {
            F = 0;
            G = 0;
            H = 0;
            parent = null;
            m_IsCount = false;
        }

        /// <summary>
        /// 正前方位置
        /// </summary>
        public Vector3Int forward
        {
            // The link target is used only when the cell has link data that defines this
            // direction. LinkData answers from the lookup built by its Init, so before Init runs
            // the offset is used. Forward is +y and back is -y; z is kept.
            get
            {
                if (m_Data.isLinkPos && m_Data.linkData.GetTargetPos(CellDirection.Forward, out var pos))
                {
                    return pos;
                }
                return new Vector3Int(position.x, position.y + 1, position.z);
            }
        }
        /// <summary>
        /// 正后方位置
        /// </summary>
        public Vector3Int back
        {
            get
            {
                if (m_Data.isLinkPos && m_Data.linkData.GetTargetPos(CellDirection.Back, out var pos))
                {
                    return pos;
                }
                return new Vector3Int(position.x, position.y - 1, position.z);
            }
        }
        /// <summary>
        /// 左方位置
        /// </summary>
        public Vector3Int left
        {
            get
            {
                if (m_Data.isLinkPos && m_Data.linkData.GetTargetPos(CellDirection.Left, out var pos))
                {
                    return pos;
                }
                // Left is -x and right is +x.
                return new Vector3Int(position.x - 1, position.y, position.z);
            }
        }
        /// <summary>
        /// 右方位置
        /// </summary>
        public Vector3Int right
        {
            get
            {
                if (m_Data.isLinkPos && m_Data.linkData.GetTargetPos(CellDirection.Right, out var pos))
                {
                    return pos;
                }
                return new Vector3Int(position.x + 1, position.y, position.z);
            }
        }
        /// <summary>
        /// 左前方位置
        /// </summary>
        public Vector3Int left_forward
        {
            get
            {
                if (m_Data.isLinkPos && m_Data.linkData.GetTargetPos(CellDirection.LeftForward, out var pos))
                {
                    return pos;
                }
                // Diagonals combine the two offsets, for example (x - 1, y + 1). The base AStar
                // neighbour lookup does not read them.
                return new Vector3Int(position.x - 1, position.y + 1, position.z);
            }
        }
        /// <summary>
        /// 左后方位置
        /// </summary>
        public Vector3Int left_back
        {
            get
            {
                if (m_Data.isLinkPos && m_Data.linkData.GetTargetPos(CellDirection.LeftBack, out var pos))
                {
                    return pos;
                }
                return new Vector3Int(position.x - 1, position.y - 1, position.z);
            }
        }
        /// <summary>
        /// 右前方位置
        /// </summary>
        public Vector3Int right_forward
        {
            get
            {
                if (m_Data.isLinkPos && m_Data.linkData.GetTargetPos(CellDirection.RightForward, out var pos))
                {
                    return pos;
                }
                return new Vector3Int(position.x + 1, position.y + 1, position.z);
            }
        }
        /// <summary>
        /// 右后方位置
        /// </summary>
        public Vector3Int right_back
        {
            get
            {
                if (m_Data.isLinkPos && m_Data.linkData.GetTargetPos(CellDirection.RightBack, out var pos))
                {
                    return pos;
                }
                return new Vector3Int(position.x + 1, position.y - 1, position.z);
            }
        }
    }
}
