using UnityEngine;

namespace IsoTilemapGame
{
    public class HexAStar : AStar
    {
        /// <summary>
        /// Shared scratch buffer for the six neighbour positions; every call to GetNearbyPoints
        /// overwrites it, so its contents hold only for the duration of one call.
        /// </summary>
        private static Vector3Int[] s_NearbyPositions = new Vector3Int[6];
        public HexAStar()
        {
            // The point table is a square grid of 512 cells per side, so it needs 512 × 512 =
            // 262144 entries, and the half size is 256.
            m_MapSize = 512;
            m_HalfMapSize = 256;
            m_MapPointDatas = new AStarPoint[262144];
        }

        protected override int GetNearbyPoints(AStarPoint pos, AStarPoint[] result)
        {
            int count = 0;
            // In fixed-vector mode one set of six offsets serves every cell; otherwise rows are
            // offset, and the two diagonal neighbours depend on whether the row is even or odd.
            if (Vector3IntExtensions.isFixVector)
            {
                s_NearbyPositions[0] = pos.left;
                s_NearbyPositions[1] = pos.right;
                s_NearbyPositions[2] = pos.back;
                s_NearbyPositions[3] = pos.forward;
                s_NearbyPositions[4] = pos.right_forward;
                s_NearbyPositions[5] = pos.left_back;
            }
            else
            {
                s_NearbyPositions[0] = pos.left;
                s_NearbyPositions[1] = pos.right;
                s_NearbyPositions[2] = pos.back;
                s_NearbyPositions[3] = pos.forward;
                // Even rows take the left diagonals and odd rows take the right ones: y = 3 gives
                // the right diagonals. A negative odd row such as y = -3 gives -1 here, so it also
                // takes the right diagonals.
                if (pos.position.y % 2 == 0)
                {
                    s_NearbyPositions[4] = pos.left_back;
                    s_NearbyPositions[5] = pos.left_forward;
                }
                else
                {
                    s_NearbyPositions[4] = pos.right_forward;
                    s_NearbyPositions[5] = pos.right_back;
                }
            }
            for (int i = 0; i < s_NearbyPositions.Length; i++)
            {
                var item = GetAStarPoint(s_NearbyPositions[i]);
                // Positions with no point, impassable cells and points already on the close list
                // are skipped, so result must have room for six entries.
                if (item != null && item.canPass && !m_CloseList.Contains(item))
                {
                    result[count++] = item;
                }
            }
            return count;
        }

        /// <summary>
        /// A position with no point is ignored, with no error.
        /// </summary>
        public void AddAttr(in Vector3Int pos, HexCellAttr data, float barrier, bool allowPass)
        {
            var point = GetAStarPoint(pos);
            if (point != null)
            {
                (point as HexAStarPoint).AddAttr(data, barrier, allowPass);
            }
        }
        
        public void RomoveAttr(in Vector3Int pos, HexCellAttr data, float barrier, bool allowPass)
        {
            var point = GetAStarPoint(pos);
            if (point != null)
            {
                (point as HexAStarPoint).RemoveAttr(data, barrier, allowPass);
            }
        }

    }

    public class HexAStarPoint : AStarPoint
    {
        public Vector3 worldPos { get; private set; }
        public HexAStarPoint(CellData data) : base(data)
        {
            worldPos = (data as HexCellData).worldPos;
        }

        public void AddAttr(HexCellAttr data, float barrier, bool allowPass)
        {
            (m_Data as HexCellData).AddHexAttr(data, barrier, allowPass);
        }

        public void RemoveAttr(HexCellAttr data, float barrier, bool allowPass)
        {
            (m_Data as HexCellData).RemoveHexAttr(data, barrier);
        }

        public override bool canPass => (m_Data as HexCellData).canPass;

        /// <summary>
        /// The grid position is mapped to (-x, x - y, y), whose parts sum to zero. The distance is
        /// the sum of the absolute differences, so (0,0) to (1,1) gives 1 + 0 + 1 = 2.
        /// </summary>
        protected override float CountDistance(AStarPoint pos)
        {
            var selfPos = new Vector3(-position.x, (position.x - position.y), position.y);
            var nextPos = new Vector3(-pos.position.x, (pos.position.x - pos.position.y), pos.position.y);
            return Mathf.Abs(selfPos.x - nextPos.x) + Mathf.Abs(selfPos.y - nextPos.y) + Mathf.Abs(selfPos.z - nextPos.z);
        }
    }

}
