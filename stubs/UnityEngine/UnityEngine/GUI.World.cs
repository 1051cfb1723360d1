// Stand-in for UnityEngine.GUI, the immediate-mode GUI (added by the world area for the game's FPS
// counter): the player draws nothing, so a box is not shown.
namespace UnityEngine
{
    public static partial class GUI
    {
        public static void Box(Rect position, string text)
        {
        }
    }
}
