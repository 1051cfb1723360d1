// Stand-in for UnityEngine.Material.SetTextureOffset: the offset of a texture property is kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Material
    {
        readonly Dictionary<string, Vector2> m_TextureOffsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value)
        {
            m_TextureOffsets[name] = value;
        }
    }
}
