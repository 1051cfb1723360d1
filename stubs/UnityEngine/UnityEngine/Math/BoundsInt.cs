// Stand-in for Unity's UnityEngine.BoundsInt: an axis-aligned box of int cells given by its minimum corner and size.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial struct BoundsInt : IEquatable<BoundsInt>
    {
        private Vector3Int m_Position;
        private Vector3Int m_Size;

        public static bool operator ==(BoundsInt lhs, BoundsInt rhs) { return lhs.m_Position == rhs.m_Position && lhs.m_Size == rhs.m_Size; }
        public static bool operator !=(BoundsInt lhs, BoundsInt rhs) { return !(lhs == rhs); }

        public override bool Equals(object other) { return other is BoundsInt b && Equals(b); }
        public bool Equals(BoundsInt other) { return this == other; }
        public override int GetHashCode() { return m_Position.GetHashCode() ^ (m_Size.GetHashCode() << 2); }

        public override string ToString() { return "Position: " + m_Position + ", Size: " + m_Size; }
    }
}
