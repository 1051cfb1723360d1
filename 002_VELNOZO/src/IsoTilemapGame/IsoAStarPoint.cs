/*
 * Estimates the remaining search cost from the x and y gaps: their sum under Manhattan distance
 * and their larger value otherwise, so dx 3 and dy 1 give 4 or 3.
 */
using UnityEngine;
namespace IsoTilemapGame
{
    public class IsoAStarPoint : AStarPoint
    {
        public IsoAStarPoint(CellData data) : base(data) { }

        protected override float CountDistance(AStarPoint pos)
        {
            var dx = Mathf.Abs(pos.position.x - position.x);
            var dy = Mathf.Abs(pos.position.y - position.y);
            return IsometricAStar.hValueType == HValueType.ManhattanDistance ? dx + dy : Mathf.Max(dx, dy);
        }
    }
}
