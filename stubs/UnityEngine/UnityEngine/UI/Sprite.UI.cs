// Stand-in for UnityEngine.Sprite: the members the UI reads, until the rendering stand-in's Sprite
// lands.
namespace UnityEngine
{
    public sealed partial class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public Rect rect { get; set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 textureRectOffset { get { return Vector2.zero; } }
        public float pixelsPerUnit { get; set; } = 100f;
        public Vector4 border { get; set; }
    }
}
