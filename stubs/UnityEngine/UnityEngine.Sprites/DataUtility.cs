// Stand-in for UnityEngine.Sprites.DataUtility: a sprite's UV rectangles (outer: the sprite's rect;
// inner: inside its border), and padding (none: sprites are not packed tight).
namespace UnityEngine.Sprites
{
    public static partial class DataUtility
    {
        public static Vector4 GetOuterUV(Sprite sprite)
        {
            if (sprite == null || sprite.texture == null)
                return Vector4.zero;
            var r = sprite.textureRect;
            float w = sprite.texture.width, h = sprite.texture.height;
            return new Vector4(r.xMin / w, r.yMin / h, r.xMax / w, r.yMax / h);
        }

        public static Vector4 GetInnerUV(Sprite sprite)
        {
            if (sprite == null || sprite.texture == null)
                return Vector4.zero;
            var r = sprite.textureRect;
            var b = sprite.border;
            float w = sprite.texture.width, h = sprite.texture.height;
            return new Vector4((r.xMin + b.x) / w, (r.yMin + b.y) / h, (r.xMax - b.z) / w, (r.yMax - b.w) / h);
        }

        public static Vector4 GetPadding(Sprite sprite) => Vector4.zero;
    }
}
