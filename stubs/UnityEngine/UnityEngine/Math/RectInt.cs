// Stand-in for Unity's UnityEngine.RectInt: an axis-aligned rectangle of ints (pixel and cell areas).
using System;

namespace UnityEngine
{
    public partial struct RectInt : IEquatable<RectInt>
    {
        private int m_XMin;
        private int m_YMin;
        private int m_Width;
        private int m_Height;

        public RectInt(int xMin, int yMin, int width, int height) { m_XMin = xMin; m_YMin = yMin; m_Width = width; m_Height = height; }
        public RectInt(Vector2Int position, Vector2Int size) { m_XMin = position.x; m_YMin = position.y; m_Width = size.x; m_Height = size.y; }

        public int x { get { return m_XMin; } set { m_XMin = value; } }
        public int y { get { return m_YMin; } set { m_YMin = value; } }
        public int width { get { return m_Width; } set { m_Width = value; } }
        public int height { get { return m_Height; } set { m_Height = value; } }

        public int xMin { get { return Math.Min(m_XMin, m_XMin + m_Width); } }
        public int yMin { get { return Math.Min(m_YMin, m_YMin + m_Height); } }
        public int xMax { get { return Math.Max(m_XMin, m_XMin + m_Width); } }
        public int yMax { get { return Math.Max(m_YMin, m_YMin + m_Height); } }

        public Vector2Int position { get { return new Vector2Int(m_XMin, m_YMin); } set { m_XMin = value.x; m_YMin = value.y; } }
        public Vector2Int size { get { return new Vector2Int(m_Width, m_Height); } set { m_Width = value.x; m_Height = value.y; } }
        public Vector2Int min { get { return new Vector2Int(xMin, yMin); } }
        public Vector2Int max { get { return new Vector2Int(xMax, yMax); } }
        public Vector2 center { get { return new Vector2(x + m_Width / 2f, y + m_Height / 2f); } }

        public void SetMinMax(Vector2Int minPosition, Vector2Int maxPosition)
        {
            m_XMin = minPosition.x; m_YMin = minPosition.y;
            m_Width = maxPosition.x - minPosition.x; m_Height = maxPosition.y - minPosition.y;
        }

        // The minimum edges are inside, the maximum edges outside.
        public bool Contains(Vector2Int position)
        {
            return position.x >= xMin && position.y >= yMin && position.x < xMax && position.y < yMax;
        }

        public bool Overlaps(RectInt other)
        {
            return other.xMin < xMax && other.xMax > xMin && other.yMin < yMax && other.yMax > yMin;
        }

        public override bool Equals(object other) { return other is RectInt r && Equals(r); }
        public bool Equals(RectInt other) { return m_XMin == other.m_XMin && m_YMin == other.m_YMin && m_Width == other.m_Width && m_Height == other.m_Height; }
        public override int GetHashCode() { return m_XMin ^ (m_YMin << 8) ^ (m_Width << 16) ^ (m_Height << 24); }

        public override string ToString() { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
    }
}
