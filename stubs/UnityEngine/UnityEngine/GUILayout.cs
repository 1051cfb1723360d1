// Stand-in for UnityEngine.GUILayout, the immediate-mode GUI's automatic layout: the player draws
// nothing, so areas, groups, boxes and spaces are not shown.
namespace UnityEngine
{
    public static partial class GUILayout
    {
        public static void BeginArea(Rect screenRect)
        {
        }

        public static void EndArea()
        {
        }

        public static void BeginVertical()
        {
        }

        public static void EndVertical()
        {
        }

        public static void BeginHorizontal()
        {
        }

        public static void EndHorizontal()
        {
        }

        public static void Box(string text)
        {
        }

        public static void FlexibleSpace()
        {
        }
    }
}
