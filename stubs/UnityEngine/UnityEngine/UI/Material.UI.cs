// Stand-in for UnityEngine.Material, Shader and Font: the members the UI uses, until the
// rendering stand-in's land.
namespace UnityEngine
{
    public partial class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
    }

    public sealed partial class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public sealed partial class Font : Object
    {
        public Material material { get; set; }
    }
}
