// Stand-in for UnityEngine.GUIStyle and GUIStyleState (the immediate-mode GUI's styles): nothing is
// drawn, the style keeps its state. Written here, with the assets, because the asset loader
// WWWLoader makes one.
namespace UnityEngine
{
    public partial class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }

    public partial class GUIStyleState
    {
        public Color textColor { get; set; }

        public Texture2D background { get; set; }
    }
}
