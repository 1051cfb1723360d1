// Stand-in for UnityEngine.GUI, the immediate-mode GUI (the game's FPS counter draws a box): the
// player draws nothing, so a box is not shown.
namespace UnityEngine
{
    public static partial class GUI
    {
        public static void Box(Rect position, string text)
        {
        }
    }
}
