// Stand-in for the UnityEngine text enums: TextAnchor, HorizontalWrapMode and VerticalWrapMode.
namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft = 0,
        UpperRight = 2,
        MiddleLeft = 3,
        MiddleRight = 5,
        LowerLeft = 6,
        LowerRight = 8,
    }

    public enum HorizontalWrapMode
    {
        Wrap = 0,
        Overflow = 1,
    }

    public enum VerticalWrapMode
    {
        Truncate = 0,
        Overflow = 1,
    }
}
