// Stand-in for UnityEngine.Texture and Texture2D: the members the UI needs (size, and a pixel
// read that answers opaque white for a texture with no pixels), until the rendering stand-in's
// textures land.
namespace UnityEngine
{
    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public partial class Texture2D : Texture
    {
        public Color GetPixelBilinear(float u, float v)
        {
            return Color.white;
        }
    }
}
