// Stand-in for UnityEngine.Font and CharacterInfo: no font files are rasterised, so a font holds no
// glyphs; asking for characters adds none, and GetCharacterInfo reports every character missing.
namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance { get; set; }
        public int glyphWidth { get; set; }
        public int glyphHeight { get; set; }
    }

    public sealed partial class Font : Object
    {
        public Font() { }

        public Font(string name) { this.name = name; }

        public int fontSize => 0;
        public bool dynamic => true;
        public Material material { get; set; }

        public bool HasCharacter(char c) => false;

        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }

        public bool GetCharacterInfo(char ch, out CharacterInfo info) => GetCharacterInfo(ch, out info, 0, FontStyle.Normal);
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) => GetCharacterInfo(ch, out info, size, FontStyle.Normal);

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = new CharacterInfo { index = ch, size = size, style = style };
            return false;
        }
    }
}
