// Stand-in for UnityEngine.GUI's colour and texture drawing: the player draws nothing; the colour
// set for what follows is kept.
namespace UnityEngine
{
    public static partial class GUI
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }
}
