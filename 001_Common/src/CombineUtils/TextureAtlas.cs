/*
 * Holds one atlas texture with its size and format. The two properties cast the texture and return
 * null on a type mismatch.
 */
using UnityEngine;
namespace CombineUtils
{
    public class TextureAtlas
    {
        public Texture texture;
        public TextureFormat format;
        public int size;
        public bool makeNoLongerReadable;
        public Texture2D texture2D { get { return this.texture as Texture2D; } }
        public RenderTexture renderTexture { get { return this.texture as RenderTexture; } }
    }
}
