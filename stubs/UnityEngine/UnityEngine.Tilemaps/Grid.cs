// Stand-in for UnityEngine.GridLayout and Grid: cell size, gap and layout (rectangle, isometric,
// hexagon), and the conversions between cells, local and world positions that follow from them.
namespace UnityEngine
{
    public partial class GridLayout : Behaviour
    {
        /// <summary>
        /// Rectangle, which is 0 in Unity, is not named here; the default value 0 falls to the
        /// rectangle case in the conversions below.
        /// </summary>
        public enum CellLayout { Hexagon = 1, Isometric = 2, IsometricZAsY = 3 }

        public virtual Vector3 cellSize { get; set; } = Vector3.one;
        public virtual Vector3 cellGap { get; set; }
        public virtual CellLayout cellLayout { get; set; }

        // Cell (possibly fractional) to local position. Hexagon rows are pointy-topped, odd rows
        // shifted by half a cell.
        public Vector3 CellToLocalInterpolated(Vector3 cell)
        {
            var s = cellSize;
            var g = cellGap;
            switch (cellLayout)
            {
                case CellLayout.Isometric:
                // IsometricZAsY is handled exactly as Isometric here and keeps a cell's z on the
                // local z axis, whereas Unity's IsometricZAsY turns a cell's z into a y offset.
                case CellLayout.IsometricZAsY:
                    return new Vector3((cell.x - cell.y) * s.x * 0.5f, (cell.x + cell.y) * s.y * 0.5f, cell.z * s.z);
                case CellLayout.Hexagon:
                    {
                        int row = Mathf.FloorToInt(cell.y);
                        float shift = (row & 1) != 0 ? 0.5f : 0f;
                        return new Vector3((cell.x + shift) * (s.x + g.x), cell.y * (s.y + g.y) * 0.75f, cell.z * s.z);
                    }
                default:
                    return new Vector3(cell.x * (s.x + g.x), cell.y * (s.y + g.y), cell.z * s.z);
            }
        }

        public Vector3 CellToLocal(Vector3Int cellPosition) => CellToLocalInterpolated(new Vector3(cellPosition.x, cellPosition.y, cellPosition.z));

        public Vector3 LocalToCellInterpolated(Vector3 local)
        {
            var s = cellSize;
            var g = cellGap;
            switch (cellLayout)
            {
                case CellLayout.Isometric:
                case CellLayout.IsometricZAsY:
                    {
                        float a = local.x / (s.x * 0.5f), b = local.y / (s.y * 0.5f);
                        return new Vector3((a + b) * 0.5f, (b - a) * 0.5f, s.z != 0 ? local.z / s.z : 0f);
                    }
                case CellLayout.Hexagon:
                    {
                        float y = local.y / ((s.y + g.y) * 0.75f);
                        int row = Mathf.RoundToInt(y);
                        float shift = (row & 1) != 0 ? 0.5f : 0f;
                        return new Vector3(local.x / (s.x + g.x) - shift, y, s.z != 0 ? local.z / s.z : 0f);
                    }
                default:
                    return new Vector3(local.x / (s.x + g.x), local.y / (s.y + g.y), s.z != 0 ? local.z / s.z : 0f);
            }
        }

        // Hexagon cells are centred on their position, so the nearest one is taken; others are
        // the cell whose corner lies below and left of the point.
        public Vector3Int LocalToCell(Vector3 localPosition)
        {
            var c = LocalToCellInterpolated(localPosition);
            if (cellLayout == CellLayout.Hexagon)
            {
                var best = Vector3Int.zero;
                float bestDist = float.MaxValue;
                int cy = Mathf.RoundToInt(c.y), cx = Mathf.RoundToInt(c.x);
                for (int y = cy - 1; y <= cy + 1; y++)
                    for (int x = cx - 1; x <= cx + 1; x++)
                    {
                        var cell = new Vector3Int(x, y, Mathf.FloorToInt(c.z));
                        var p = CellToLocal(cell);
                        float d = (new Vector2(p.x, p.y) - new Vector2(localPosition.x, localPosition.y)).sqrMagnitude;
                        if (d < bestDist) { bestDist = d; best = cell; }
                    }
                return best;
            }
            return new Vector3Int(Mathf.FloorToInt(c.x), Mathf.FloorToInt(c.y), Mathf.FloorToInt(c.z));
        }

        public Vector3 LocalToWorld(Vector3 localPosition) => transform.TransformPoint(localPosition);

        public Vector3 WorldToLocal(Vector3 worldPosition) => transform.InverseTransformPoint(worldPosition);

        public Vector3 CellToWorld(Vector3Int cellPosition) => LocalToWorld(CellToLocal(cellPosition));

        public Vector3Int WorldToCell(Vector3 worldPosition) => LocalToCell(WorldToLocal(worldPosition));
    }

    public sealed partial class Grid : GridLayout
    {
    }
}
