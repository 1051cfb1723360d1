// Stand-in for UnityEngine.ColorUtility: a colour as its HTML hex string, two digits per channel
// (the channel times 255, rounded), red first.
namespace UnityEngine
{
    public static partial class ColorUtility
    {
        public static string ToHtmlStringRGBA(Color color)
        {
            Color32 c = color;
            return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", c.r, c.g, c.b, c.a);
        }
    }
}
