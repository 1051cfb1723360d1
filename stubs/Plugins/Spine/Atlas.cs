// Stand-in for the Spine runtime's texture atlas data: Atlas, its pages and regions (the fields
// the game fills from sprites).
using System.Collections.Generic;

namespace Spine
{
    /// <summary>
    /// This stub's TextureWrap has only these two members, unlike the Spine runtime's, which also
    /// has Repeat.
    /// </summary>
    public enum TextureWrap
    {
        MirroredRepeat,
        ClampToEdge,
    }

    public partial class AtlasPage
    {
        public string name;
        public object rendererObject;
        public int width, height;
        public TextureWrap uWrap, vWrap;
    }

    public partial class AtlasRegion
    {
        public AtlasPage page;
        public string name;
        public int x, y, width, height;
        public float u, v, u2, v2;
        public float offsetX, offsetY;
        public int originalWidth, originalHeight;
        public int index;
        public bool rotate;
        public int degrees;
    }

    public partial class Atlas
    {
        public List<AtlasPage> Pages { get; private set; }
        public List<AtlasRegion> Regions { get; private set; }

        public Atlas(List<AtlasPage> pages, List<AtlasRegion> regions)
        {
            Pages = pages;
            Regions = regions;
        }
    }
}
