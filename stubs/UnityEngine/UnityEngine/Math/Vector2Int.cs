// Stand-in for Unity's UnityEngine.Vector2Int: a 2D vector of ints (grid cells).
using System;
using System.Globalization;

namespace UnityEngine
{
    public partial struct Vector2Int : IEquatable<Vector2Int>
    {
        public int x;
        public int y;

        public Vector2Int(int x, int y) { this.x = x; this.y = y; }

        public int this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return x;
                    case 1: return y;
                    // Unity's Vector2Int throws the same exception type, but its message also
                    // includes the bad index; this stub's message does not.
                    default: throw new IndexOutOfRangeException("Invalid Vector2Int index!");
                }
            }
            set
            {
                switch (index)
                {
                    case 0: x = value; break;
                    case 1: y = value; break;
                    default: throw new IndexOutOfRangeException("Invalid Vector2Int index!");
                }
            }
        }

        public static Vector2Int zero { get { return new Vector2Int(0, 0); } }

        public override bool Equals(object other) { return other is Vector2Int v && Equals(v); }
        public bool Equals(Vector2Int other) { return x == other.x && y == other.y; }
        public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2); }

        public override string ToString()
        {
            return "(" + x.ToString(CultureInfo.InvariantCulture) + ", " + y.ToString(CultureInfo.InvariantCulture) + ")";
        }
    }
}
