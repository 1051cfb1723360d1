// Stand-in for Unity's UnityEngine.BoundsInt: an axis-aligned box of int cells given by its minimum corner and size.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial struct BoundsInt : IEquatable<BoundsInt>
    {
        private Vector3Int m_Position;
        private Vector3Int m_Size;

        public BoundsInt(int xMin, int yMin, int zMin, int sizeX, int sizeY, int sizeZ)
        {
            m_Position = new Vector3Int(xMin, yMin, zMin);
            m_Size = new Vector3Int(sizeX, sizeY, sizeZ);
        }

        public BoundsInt(Vector3Int position, Vector3Int size) { m_Position = position; m_Size = size; }

        public Vector3Int position { get { return m_Position; } set { m_Position = value; } }
        public Vector3Int size { get { return m_Size; } set { m_Size = value; } }

        public int x { get { return m_Position.x; } set { m_Position.x = value; } }
        public int y { get { return m_Position.y; } set { m_Position.y = value; } }
        public int z { get { return m_Position.z; } set { m_Position.z = value; } }

        public int xMin { get { return Math.Min(m_Position.x, m_Position.x + m_Size.x); } }
        public int yMin { get { return Math.Min(m_Position.y, m_Position.y + m_Size.y); } }
        public int zMin { get { return Math.Min(m_Position.z, m_Position.z + m_Size.z); } }
        public int xMax { get { return Math.Max(m_Position.x, m_Position.x + m_Size.x); } }
        public int yMax { get { return Math.Max(m_Position.y, m_Position.y + m_Size.y); } }
        public int zMax { get { return Math.Max(m_Position.z, m_Position.z + m_Size.z); } }

        public Vector3Int min { get { return new Vector3Int(xMin, yMin, zMin); } }
        public Vector3Int max { get { return new Vector3Int(xMax, yMax, zMax); } }
        public Vector3 center { get { return new Vector3(x + m_Size.x / 2f, y + m_Size.y / 2f, z + m_Size.z / 2f); } }

        // The minimum faces are inside, the maximum faces outside.
        public bool Contains(Vector3Int position)
        {
            return position.x >= xMin && position.y >= yMin && position.z >= zMin
                && position.x < xMax && position.y < yMax && position.z < zMax;
        }

        // Every cell from min (inclusive) to max (exclusive), x fastest, then y, then z.
        public IEnumerable<Vector3Int> allPositionsWithin
        {
            get
            {
                for (int cz = zMin; cz < zMax; cz++)
                    for (int cy = yMin; cy < yMax; cy++)
                        for (int cx = xMin; cx < xMax; cx++)
                            yield return new Vector3Int(cx, cy, cz);
            }
        }

        public static bool operator ==(BoundsInt lhs, BoundsInt rhs) { return lhs.m_Position == rhs.m_Position && lhs.m_Size == rhs.m_Size; }
        public static bool operator !=(BoundsInt lhs, BoundsInt rhs) { return !(lhs == rhs); }

        public override bool Equals(object other) { return other is BoundsInt b && Equals(b); }
        public bool Equals(BoundsInt other) { return this == other; }
        public override int GetHashCode() { return m_Position.GetHashCode() ^ (m_Size.GetHashCode() << 2); }

        public override string ToString() { return "Position: " + m_Position + ", Size: " + m_Size; }
    }
}
