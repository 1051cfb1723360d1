/*
 * Grid A* search over a fixed 256 by 256 table of AStarPoint nodes indexed by cell x and y.
 * Callers register cells with AddMapPoint or drop them with RemoveMapPoint, then call FindPath.
 * FindPath checks both ends and searches using open and closed lists that the instance keeps
 * between calls. Each point stores its own costs and parent, so every search first resets the
 * points the previous one touched, and GetPath walks parents back from the end. Neighbour lookup
 * is virtual, so subclasses can change which cells count as adjacent.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
namespace IsoTilemapGame
{
    public class AStar
    {
        /// <summary>
        /// The lists are kept between searches so that the next FindPath can reset every point the
        /// last one touched.
        /// </summary>
        protected readonly List<AStarPoint> m_OpenList = new List<AStarPoint>();
        protected readonly List<AStarPoint> m_CloseList = new List<AStarPoint>();
        /// <summary>
        /// Cell coordinates are shifted by the half size, so x and y must each lie in -128..127.
        /// </summary>
        protected int m_MapSize = 256;
        protected int m_HalfMapSize = 128;
        /// <summary>
        /// Cell (x, y) sits at index (x + 128) * 256 + y + 128, so (0, 0) maps to 32896 and (-128,
        /// -128) to 0. The z component is never used.
        /// </summary>
        protected AStarPoint[] m_MapPointDatas = new AStarPoint[256 * 256];
        /// <summary>
        /// These scratch buffers are shared by all instances and overwritten on every neighbour
        /// lookup. The neighbour buffer has eight slots, but the base lookup fills at most four.
        /// </summary>
        private static AStarPoint[] s_NearbyPoints = new AStarPoint[8];
        private static Vector3Int[] s_NearbyPositions = new Vector3Int[4];

        public AStar()
        {
        }

        public void Clear()
        {
            // Only the grid table is emptied. Points still held in the open and closed lists are
            // reset at the start of the next FindPath.
            Array.Clear(m_MapPointDatas, 0, m_MapPointDatas.Length);
        }

        public void AddMapPoint(AStarPoint asp)
        {
            var pos = asp.position;
            var index = (pos.x + m_HalfMapSize) * m_MapSize + pos.y + m_HalfMapSize;
            m_MapPointDatas[index] = asp;
        }

        /// <summary>
        /// The neighbour comes from the registered point's direction property, so it may be a link
        /// target rather than the adjacent cell. When no point is registered at pos, or the
        /// direction is not one of the eight listed, pos comes back unchanged.
        /// </summary>
        public Vector3Int GetNearbyPositionByDirection(in Vector3Int pos, CellDirection direction)
        {
            var index = (pos.x + m_HalfMapSize) * m_MapSize + pos.y + m_HalfMapSize;
            var data = m_MapPointDatas[index];
            if (data != null)
            {
                switch (direction)
                {
                    case CellDirection.Forward:
                        return data.forward;
                    case CellDirection.Back:
                        return data.back;
                    case CellDirection.Left:
                        return data.left;
                    case CellDirection.Right:
                        return data.right;
                    case CellDirection.LeftForward:
                        return data.left_forward;
                    case CellDirection.LeftBack:
                        return data.left_back;
                    case CellDirection.RightForward:
                        return data.right_forward;
                    case CellDirection.RightBack:
                        return data.right_back;
                }
            }
            return pos;
        }

        /// <summary>
        /// Returns null when either end has no registered point or cannot be passed. When both
        /// positions resolve to the same point, the path is that single cell. A positive limit caps
        /// the number of neighbour evaluations, and the search returns null once it is reached.
        /// </summary>
        public List<Vector3Int> FindPath(in Vector3Int beginPos, in Vector3Int endPos, int limit = 0)
        {
            var beginPoint = GetAStarPoint(beginPos);
            if (beginPoint == null || !beginPoint.canPass)
            {
                return null;
            }
            var endPoint = GetAStarPoint(endPos);
            if (endPoint == null || !endPoint.canPass)
            {
                return null;
            }
            if (beginPoint != endPoint)
            {
                return FindPath(beginPoint, endPoint, limit);
            }
            var result = new List<Vector3Int>();
            result.Add(beginPoint.position);
            return result;
        }

        private List<Vector3Int> FindPath(AStarPoint beginPos, AStarPoint endPos, int limit = 0)
        {
            bool useLimit = limit > 0;
            int count = 0;
            // Reset costs and parents left by the previous search; otherwise CountF's first-time
            // check would not fire.
            foreach (var point in m_OpenList)
            {
                point.Clear();
            }
            foreach (var point in m_CloseList)
            {
                point.Clear();
            }
            m_OpenList.Clear();
            m_CloseList.Clear();
            // The start point keeps G = 0 and a null parent, and that null parent is what ends the
            // walk in GetPath.
            m_OpenList.Add(beginPos);
            do
            {
                AStarPoint minPoint = GetMinFValuePoint();
                m_OpenList.Remove(minPoint);
                m_CloseList.Add(minPoint);
                // Closed points are excluded from the neighbours, so the start point never
                // receives a parent.
                int nearbyCount = GetNearbyPoints(minPoint, s_NearbyPoints);
                bool findEnd = false;
                for (int i = 0; i < nearbyCount; i++)
                {
                    var point = s_NearbyPoints[i];
                    // Example: from a point with G 3 at (0, 0), neighbour (1, 0) with no barrier
                    // and the end at (4, 2) gets G 4, H 5 and F 9. A lower G through a later
                    // parent replaces these values.
                    point.CountF(minPoint, endPos);
                    if (!m_OpenList.Contains(point))
                    {
                        m_OpenList.Add(point);
                    }
                    // The search ends as soon as the end point appears as a neighbour, using the
                    // parent CountF just set. It does not wait for the end point to be taken from
                    // the open list.
                    if (point == endPos)
                    {
                        findEnd = true;
                        break;
                    }
                    // The count runs across all iterations and skips the end point. With limit 3,
                    // the third non-end neighbour processed returns null.
                    if (useLimit)
                    {
                        ++count;
                        if (count >= limit)
                        {
                            return null;
                        }
                    }
                }
                if (findEnd)
                {
                    return GetPath(endPos);
                }
            } while (m_OpenList.Count != 0);
            return null;
        }
        private List<Vector3Int> GetPath(AStarPoint pos)
        {
            // Positions are collected from the end back along the parent links and then reversed,
            // so the list runs start to end with both endpoints included.
            var result = new List<Vector3Int>();
            var asp = pos;
            do
            {
                result.Add(asp.position);
                asp = asp.parent;
            } while (asp != null);
            result.Reverse();
            return result;
        }
        /// <summary>
        /// 获取周围点
        /// </summary>
        protected virtual int GetNearbyPoints(AStarPoint pos, AStarPoint[] result)
        {
            // Candidates are read from the point's direction properties. Unregistered, blocked and
            // already closed cells are dropped.
            s_NearbyPositions[0] = pos.left;
            s_NearbyPositions[1] = pos.right;
            s_NearbyPositions[2] = pos.back;
            s_NearbyPositions[3] = pos.forward;

            int count = 0;
            for (int i = 0; i < 4; i++)
            {
                var asp = GetAStarPoint(s_NearbyPositions[i]);
                if (asp != null && asp.canPass)
                {
                    if (m_CloseList.Contains(asp) == false)
                    {
                        result[count++] = asp;
                    }
                }
            }
            return count;
        }
        protected bool IsCanPass(in Vector3Int pos)
        {
            var index = (pos.x + m_HalfMapSize) * m_MapSize + pos.y + m_HalfMapSize;
            var data = m_MapPointDatas[index];
            return data != null && data.canPass;
        }
        protected AStarPoint GetAStarPoint(in Vector3Int pos)
        {
            var index = (pos.x + m_HalfMapSize) * m_MapSize + pos.y + m_HalfMapSize;
            return m_MapPointDatas[index];
        }
        /// <summary>
        /// 查找最小F值
        /// </summary>
        AStarPoint GetMinFValuePoint()
        {
            // This is a linear scan. Ties go to the earliest list entry because only a strictly
            // smaller F replaces the choice, and an empty list gives null.
            var point = (AStarPoint)null;
            var minF = float.MaxValue;
            var count = m_OpenList.Count;
            for (int i = 0; i < count; i++)
            {
                var asp = m_OpenList[i];
                if (asp.F < minF)
                {
                    minF = asp.F;
                    point = asp;
                }
            }
            return point;
        }

        public void RemoveMapPoint(in Vector3Int pos)
        {
            var index = (pos.x + m_HalfMapSize) * m_MapSize + pos.y + m_HalfMapSize;
            m_MapPointDatas[index] = null;
        }

        /// <summary>
        /// Every cell of the table is visited, and each passable one gets a unit wire cube at the
        /// world position the callback returns.
        /// </summary>
        public void DrawGizmos(Func<Vector3Int, Vector3> getCellWorldPos)
        {
            var halfSize = m_HalfMapSize;
            for (int x = -halfSize; x < halfSize; x++)
            {
                for (int y = -halfSize; y < halfSize; y++)
                {
                    var pos = new Vector3Int(x, y, 0);
                    var data = GetAStarPoint(pos);
                    if (data != null && data.canPass)
                    {
                        Gizmos.color = Color.green;
                        Gizmos.DrawWireCube(getCellWorldPos(pos), Vector3.one);
                    }
                }
            }
        }
    }
}
