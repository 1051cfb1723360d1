// Stand-in for UnityEngine.U2D.SpriteAtlas: a named set of sprites (asset data, filled by whoever loads
// the atlas); GetSprite gives a copy of the packed sprite, as Unity does, named without "(Clone)".
using System.Collections.Generic;

namespace UnityEngine.U2D
{
    public partial class SpriteAtlas : Object
    {
        internal readonly List<Sprite> m_Sprites = new List<Sprite>();

        public int spriteCount => m_Sprites.Count;

        public Sprite GetSprite(string name)
        {
            var s = m_Sprites.Find(x => x.name == name);
            if (s == null)
                return null;
            var copy = Sprite.Create(s.texture, s.rect, new Vector2(s.pivot.x / s.rect.width, s.pivot.y / s.rect.height), s.pixelsPerUnit, 0, SpriteMeshType.Tight, s.border);
            copy.name = s.name;
            return copy;
        }

        public int GetSprites(Sprite[] sprites)
        {
            int n = System.Math.Min(sprites.Length, m_Sprites.Count);
            for (int i = 0; i < n; i++)
                sprites[i] = GetSprite(m_Sprites[i].name);
            return n;
        }
    }
}
