/*
 * Compares CellDirection values by value and hashes each to the enum's integer value; LinkData
 * uses this comparer for its direction lookup.
 */
using System.Collections.Generic;

namespace IsoTilemapGame
{
    public class CellDirectionComparer : IEqualityComparer<CellDirection>
    {
        public bool Equals(CellDirection x, CellDirection y)
        {
            return x == y;
        }

        public int GetHashCode(CellDirection obj)
        {
            return (int)obj;
        }
    }
}
