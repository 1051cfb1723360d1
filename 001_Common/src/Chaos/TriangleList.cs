/*
 * Wraps a list of StructTriangle entries, presized to the capacity the constructor receives.
 */
using System.Collections.Generic;

namespace Chaos
{
    // 由多个三角形构成的列表
    public class TriangleList
    {
        public List<StructTriangle> ListTriangles;
        public TriangleList(int capacity)
        {
            ListTriangles = new List<StructTriangle>(capacity);
        }
    }
}
