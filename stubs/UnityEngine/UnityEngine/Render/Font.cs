// Stand-in for UnityEngine.Font and CharacterInfo: no font files are rasterised, so a font holds no
// glyphs; asking for characters adds none, and GetCharacterInfo reports every character missing.
namespace UnityEngine
{
    public enum FontStyle { Normal = 0 }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance { get; set; }
    }

    public sealed partial class Font : Object
    {
        public Font() { }

        public Material material { get; set; }

        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = new CharacterInfo { index = ch, size = size, style = style };
            return false;
        }
    }
}
