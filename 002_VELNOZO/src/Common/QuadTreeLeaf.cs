using UnityEngine;

namespace Common
{
    /// <summary>
    /// What a QuadTree stores: a leaf is kept under its key, is a point or covers an area, and
    /// says whether it touches a rect.
    /// </summary>
    public interface QuadTreeLeaf
    {
        int GetKey();

        bool IsPoint();

        bool CrashRect(Rect rect);
    }
}
