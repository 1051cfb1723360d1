/*
 * Runs A* searches on a map's grid, with settings chosen per call. IsometricAStar.FindPath first
 * writes the chosen config, its direction type and the matching heuristic into static properties,
 * and only then starts the map's search. IsoAStar.GetNearbyPoints and IsoAStarPoint.CountDistance
 * read that static state during the search, so it always reflects the most recent FindPath call.
 * IsoAStar lists the neighbours the search may expand: the four sides, plus diagonals in
 * eight-direction mode.
 */
using System.Collections.Generic;
using ConfigData;
using UnityEngine;

namespace IsoTilemapGame
{
    public static class IsometricAStar
    {
        public static DirectionType directionType {get; private set;}
        public static HValueType hValueType { get; private set; }
        public static IsoAstarConfig currentAStarConfig { get; private set; }

        public static int findPathLimit = 0; // 0为会无限出路径

        public static List<Vector3Int> FindPath(int mapId, Vector3Int beginPos, Vector3Int endPos, int config = -1)
        {
            // A negative config falls back to MapManager.defaultAStarConfig; any other id goes
            // through GetAStarConfig, which throws for unknown ids.
            currentAStarConfig = config >= 0 ? MapManager.setting.GetAStarConfig(config) : MapManager.defaultAStarConfig;
            directionType = currentAStarConfig.directionType;
            // Four directions pairs with Manhattan distance; every other direction type uses
            // Chebyshev, where a diagonal step counts as 1.
            hValueType = directionType==DirectionType.Four?HValueType.ManhattanDistance:HValueType.ChebyshevDistance;
            return MapManager.GetMap(mapId).aStar.FindPath(in beginPos, in endPos, findPathLimit);
        }

        public static Vector3Int GetNearbyPositionByDirection(int mapId, Vector3Int pos, CellDirection direction)
        {
            return MapManager.GetMap(mapId).aStar.GetNearbyPositionByDirection(in pos, direction);
        }
    }

    public class IsoAStar : AStar
    {
        /// <summary>
        /// One buffer is reused by every call on every map; its eight slots fit the four sides plus
        /// at most four diagonals.
        /// </summary>
        private static Vector3Int[] s_NearbyPositions = new Vector3Int[8];
        protected override int GetNearbyPoints(AStarPoint pos, AStarPoint[] result)
        {
            s_NearbyPositions[0] = pos.left;
            s_NearbyPositions[1] = pos.right;
            s_NearbyPositions[2] = pos.back;
            s_NearbyPositions[3] = pos.forward;
            int canUseNum = 4;
            var resultNum = 0;
            // A diagonal is considered only when both orthogonal cells beside it pass. With left
            // blocked, for example, left_forward and left_back are both skipped.
            if (IsometricAStar.directionType == DirectionType.Eight)
            {
                var canUse0 = IsCanPass(s_NearbyPositions[0]);
                var canUse1 = IsCanPass(s_NearbyPositions[1]);
                var canUse2 = IsCanPass(s_NearbyPositions[2]);
                var canUse3 = IsCanPass(s_NearbyPositions[3]);
                if (canUse0 && canUse3)
                {
                    s_NearbyPositions[canUseNum++] = pos.left_forward;
                }

                if (canUse0 && canUse2)
                {
                    s_NearbyPositions[canUseNum++] = pos.left_back;
                }

                if (canUse1 && canUse3)
                {
                    s_NearbyPositions[canUseNum++] = pos.right_forward;
                }

                if (canUse1 && canUse2)
                {
                    s_NearbyPositions[canUseNum++] = pos.right_back;
                }
            }

            for (var i = 0; i < canUseNum; i++)
            {
                var aStarPos = GetAStarPoint(s_NearbyPositions[i]);
                // Neighbours that do not exist, cannot be passed or are already closed are
                // dropped; result must have room for up to eight points.
                if (aStarPos != null && aStarPos.canPass && !m_CloseList.Contains(aStarPos))
                {
                    result[resultNum++] = aStarPos;
                }
            }
            return resultNum;
        }
    }
}
