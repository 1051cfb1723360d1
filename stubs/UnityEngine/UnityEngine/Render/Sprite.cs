// Stand-in for UnityEngine.Sprite: a rectangle of a texture with its pivot, pixels-per-unit and
// border, and the quad (vertices, uv, triangles) and bounds that follow from them.
namespace UnityEngine
{
    public enum SpriteMeshType { FullRect = 0, Tight = 1 }

    public enum SpritePackingRotation { None = 0 }

    public sealed partial class Sprite : Object
    {
        Sprite() { }

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect => rect;
        // In pixels from the rect's bottom-left corner, as Unity gives it.
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        public Vector4 border { get; private set; }
        public SpritePackingRotation packingRotation => SpritePackingRotation.None;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) => Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero);

        // pivot is given normalised (0..1 of the rect) and kept in pixels.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            if (texture == null)
                return null;
            if (rect.x < 0 || rect.y < 0 || rect.xMax > texture.width || rect.yMax > texture.height)
            {
                Debug.LogError("Could not create sprite: the rectangle lies outside the texture.");
                return null;
            }
            // extrude and meshType are dropped here, so even a Tight sprite gets the full-rect
            // quad. For a Tight sprite, Unity builds an outline mesh from the texture's alpha.
            return new Sprite
            {
                texture = texture,
                rect = rect,
                pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height),
                pixelsPerUnit = pixelsPerUnit <= 0 ? 100f : pixelsPerUnit,
                border = border,
                name = "",
            };
        }

        public Bounds bounds
        {
            get
            {
                var size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f);
                var center = new Vector3((rect.width * 0.5f - pivot.x) / pixelsPerUnit, (rect.height * 0.5f - pivot.y) / pixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }

        // The full-rect quad: bottom-left, top-left, top-right, bottom-right, in local units.
        public Vector2[] vertices
        {
            get
            {
                float x0 = -pivot.x / pixelsPerUnit, y0 = -pivot.y / pixelsPerUnit;
                float x1 = (rect.width - pivot.x) / pixelsPerUnit, y1 = (rect.height - pivot.y) / pixelsPerUnit;
                return new[] { new Vector2(x0, y0), new Vector2(x0, y1), new Vector2(x1, y1), new Vector2(x1, y0) };
            }
        }

        public Vector2[] uv
        {
            get
            {
                float w = texture.width, h = texture.height;
                float u0 = rect.xMin / w, v0 = rect.yMin / h, u1 = rect.xMax / w, v1 = rect.yMax / h;
                return new[] { new Vector2(u0, v0), new Vector2(u0, v1), new Vector2(u1, v1), new Vector2(u1, v0) };
            }
        }

        public ushort[] triangles => new ushort[] { 0, 1, 2, 2, 3, 0 };
    }
}
