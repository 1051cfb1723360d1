/*
 * This static class forwards every call to one shared HexAStar instance, so all callers work on
 * the same registered cells and attributes.
 */
using System.Collections.Generic;
using UnityEngine;
namespace IsoTilemapGame
{
    public static class HexagonalAStar
    {
        internal static HexAStar m_AStar = new HexAStar();

        public static List<Vector3Int> FindPath(Vector3Int beginPos, Vector3Int endPos)
        {
            return m_AStar.FindPath(beginPos, endPos);
        }

        public static void AddMapPoint(CellData tp)
        {
            // Each CellData is wrapped in a new HexAStarPoint before it is registered.
            var hap = new HexAStarPoint(tp);
            m_AStar.AddMapPoint(hap);
        }

        public static void RemoveMapPoint(Vector3Int pos)
        {
            m_AStar.RemoveMapPoint(pos);
        }

        public static void AddAttr(Vector3Int pos, HexCellAttr data, float barrier, bool allowPass)
        {
            m_AStar.AddAttr(pos, data, barrier, allowPass);
        }

        public static void RomoveAttr(Vector3Int pos, HexCellAttr data, float barrier, bool allowPass)
        {
            m_AStar.RomoveAttr(pos, data, barrier, allowPass);
        }

        public static void Clear()
        {
            // Because the instance is shared, this clears the grid for every caller.
            m_AStar.Clear();
        }
    }
}
