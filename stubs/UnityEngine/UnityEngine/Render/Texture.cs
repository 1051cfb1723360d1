// Stand-in for UnityEngine.Texture, Texture2D and RenderTexture: nothing reaches a GPU, but sizes,
// formats and settings are kept, and a Texture2D keeps its pixels (or, for block-compressed formats,
// its raw blocks) in memory: Get/SetPixel(s), Apply, raw data, LoadImage (PNG, JPG) and EncodeToPNG
// through stb_image.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12,
        RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20,
        PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33, ETC_RGB4 = 34, ETC2_RGB = 45,
        ETC2_RGBA1 = 46, ETC2_RGBA8 = 47, ASTC_4x4 = 48, R8 = 63,
    }

    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, Default = 7 }

    public enum FilterMode { Bilinear = 1, Trilinear = 2 }

    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

    public partial class Texture : Object
    {
        protected int m_Width, m_Height;

        public virtual int width { get => m_Width; set => m_Width = value; }
        public virtual int height { get => m_Height; set => m_Height = value; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
        public Vector2 texelSize => new Vector2(width > 0 ? 1f / width : 0f, height > 0 ? 1f / height : 0f);
    }

    public sealed partial class Texture2D : Texture
    {
        byte[] m_Data;
        TextureFormat m_Format;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
        {
            m_Width = width;
            m_Height = height;
            m_Format = textureFormat;
            mipmapCount = mipChain ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(width, height)), 2)) : 1;
            // Only the first mip level is allocated, whatever mipChain says, so the raw data is
            // shorter than in Unity, where it holds every level of the chain.
            m_Data = new byte[DataSize(textureFormat, width, height)];
        }

        public TextureFormat format => m_Format;

        public int mipmapCount { get; private set; }

        // Bytes of the first mip level: 4x4 blocks for the block-compressed formats.
        static int DataSize(TextureFormat f, int w, int h)
        {
            int blocks = ((w + 3) / 4) * ((h + 3) / 4);
            switch (f)
            {
                case TextureFormat.DXT1: case TextureFormat.ETC_RGB4: case TextureFormat.ETC2_RGB: case TextureFormat.ETC2_RGBA1:
                    return blocks * 8;
                case TextureFormat.DXT5: case TextureFormat.ETC2_RGBA8: case TextureFormat.ASTC_4x4:
                    return blocks * 16;
                case TextureFormat.PVRTC_RGB2: case TextureFormat.PVRTC_RGBA2:
                    return Math.Max(w, 16) * Math.Max(h, 8) / 4;
                case TextureFormat.PVRTC_RGB4: case TextureFormat.PVRTC_RGBA4:
                    return Math.Max(w, 8) * Math.Max(h, 8) / 2;
                default:
                    return w * h * BytesPerPixel(f);
            }
        }

        static int BytesPerPixel(TextureFormat f)
        {
            switch (f)
            {
                case TextureFormat.Alpha8: case TextureFormat.R8: return 1;
                case TextureFormat.ARGB4444: case TextureFormat.RGBA4444: case TextureFormat.RGB565: case TextureFormat.R16: case TextureFormat.RHalf: return 2;
                case TextureFormat.RGB24: return 3;
                case TextureFormat.RGHalf: case TextureFormat.RFloat: return 4;
                case TextureFormat.RGBAHalf: case TextureFormat.RGFloat: return 8;
                case TextureFormat.RGBAFloat: return 16;
                default: return 4;
            }
        }

        bool PixelAccess
        {
            get
            {
                switch (m_Format)
                {
                    case TextureFormat.Alpha8: case TextureFormat.R8: case TextureFormat.RGB24: case TextureFormat.RGBA32:
                    case TextureFormat.ARGB32: case TextureFormat.BGRA32: case TextureFormat.RGBAFloat:
                        return true;
                    default:
                        Debug.LogError("Unsupported texture format - Texture2D::GetPixel/SetPixel needs ARGB32, RGBA32, BGRA32, RGB24, Alpha8, R8 or RGBAFloat: " + m_Format);
                        return false;
                }
            }
        }

        Color Read(int i)
        {
            var d = m_Data;
            switch (m_Format)
            {
                case TextureFormat.Alpha8: return new Color(1f, 1f, 1f, d[i] / 255f);
                case TextureFormat.R8: return new Color(d[i] / 255f, 0f, 0f, 1f);
                case TextureFormat.RGB24: i *= 3; return new Color(d[i] / 255f, d[i + 1] / 255f, d[i + 2] / 255f, 1f);
                case TextureFormat.ARGB32: i *= 4; return new Color(d[i + 1] / 255f, d[i + 2] / 255f, d[i + 3] / 255f, d[i] / 255f);
                case TextureFormat.BGRA32: i *= 4; return new Color(d[i + 2] / 255f, d[i + 1] / 255f, d[i] / 255f, d[i + 3] / 255f);
                case TextureFormat.RGBAFloat: i *= 16; return new Color(BitConverter.ToSingle(d, i), BitConverter.ToSingle(d, i + 4), BitConverter.ToSingle(d, i + 8), BitConverter.ToSingle(d, i + 12));
                default: i *= 4; return new Color(d[i] / 255f, d[i + 1] / 255f, d[i + 2] / 255f, d[i + 3] / 255f);
            }
        }

        static byte B(float v) => (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255f);

        void Write(int i, Color c)
        {
            var d = m_Data;
            switch (m_Format)
            {
                case TextureFormat.Alpha8: d[i] = B(c.a); break;
                case TextureFormat.R8: d[i] = B(c.r); break;
                case TextureFormat.RGB24: i *= 3; d[i] = B(c.r); d[i + 1] = B(c.g); d[i + 2] = B(c.b); break;
                case TextureFormat.ARGB32: i *= 4; d[i] = B(c.a); d[i + 1] = B(c.r); d[i + 2] = B(c.g); d[i + 3] = B(c.b); break;
                case TextureFormat.BGRA32: i *= 4; d[i] = B(c.b); d[i + 1] = B(c.g); d[i + 2] = B(c.r); d[i + 3] = B(c.a); break;
                case TextureFormat.RGBAFloat:
                    i *= 16;
                    BitConverter.TryWriteBytes(new Span<byte>(d, i, 4), c.r); BitConverter.TryWriteBytes(new Span<byte>(d, i + 4, 4), c.g);
                    BitConverter.TryWriteBytes(new Span<byte>(d, i + 8, 4), c.b); BitConverter.TryWriteBytes(new Span<byte>(d, i + 12, 4), c.a);
                    break;
                default: i *= 4; d[i] = B(c.r); d[i + 1] = B(c.g); d[i + 2] = B(c.b); d[i + 3] = B(c.a); break;
            }
        }

        // Outside the texture, coordinates repeat or clamp as the wrap mode says.
        int Index(int x, int y)
        {
            if (wrapMode == TextureWrapMode.Repeat)
            {
                x = ((x % m_Width) + m_Width) % m_Width;
                y = ((y % m_Height) + m_Height) % m_Height;
            }
            else
            {
                x = Math.Clamp(x, 0, m_Width - 1);
                y = Math.Clamp(y, 0, m_Height - 1);
            }
            return y * m_Width + x;
        }

        public Color GetPixel(int x, int y) => m_Width > 0 && m_Height > 0 && PixelAccess ? Read(Index(x, y)) : default;

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < m_Width && y < m_Height && PixelAccess)
                Write(y * m_Width + x, color);
        }

        public Color[] GetPixels() => GetPixels(0, 0, m_Width, m_Height);

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var result = new Color[blockWidth * blockHeight];
            if (!PixelAccess)
                return result;
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    result[j * blockWidth + i] = Read(Index(x + i, y + j));
            return result;
        }

        public Color32[] GetPixels32()
        {
            var pixels = GetPixels();
            var result = new Color32[pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
                result[i] = pixels[i];
            return result;
        }

        public void SetPixels(Color[] colors) => SetPixels(0, 0, m_Width, m_Height, colors);

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            if (colors == null || colors.Length < blockWidth * blockHeight)
                throw new ArgumentException("Array size must be at least width*height");
            if (!PixelAccess)
                return;
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    SetPixel(x + i, y + j, colors[j * blockWidth + i]);
        }

        // Uploading to a GPU is not done; the pixels are already where they are read from.
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

        /// <summary>
        /// Hands out the stored array itself, so writes to it change the pixels at once; Unity's
        /// byte[] version returns a copy.
        /// </summary>
        public byte[] GetRawTextureData() => m_Data;

        public void LoadRawTextureData(byte[] data)
        {
            if (data == null || data.Length < m_Data.Length)
                throw new ArgumentException("LoadRawTextureData: not enough data provided (will result in overread).");
            Buffer.BlockCopy(data, 0, m_Data, 0, m_Data.Length);
        }

        public bool Reinitialize(int width, int height, TextureFormat format, bool hasMipMap)
        {
            m_Width = width;
            m_Height = height;
            m_Format = format;
            // mipmapCount drops to 1 even when hasMipMap is true, where Unity would build a full
            // chain.
            mipmapCount = 1;
            m_Data = new byte[DataSize(format, width, height)];
            return true;
        }

        // Reads from the active render target; nothing is ever drawn there, so the block comes back
        // as the target's clear colour (transparent black).
        public void ReadPixels(Rect source, int destX, int destY) => ReadPixels(source, destX, destY, true);

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                    SetPixel(destX + x, destY + y, default);
        }

        // Images are stored bottom row first, as Unity does; files hold the top row first.
        public bool LoadImage(byte[] data) => LoadImage(data, false);

        /// <summary>
        /// markNonReadable is ignored and the pixels stay readable; in Unity, true makes the
        /// texture unreadable after loading.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            StbImageSharp.ImageResult image;
            try
            {
                image = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            }
            catch (Exception)
            {
                return false;
            }
            Reinitialize(image.Width, image.Height, TextureFormat.RGBA32, false);
            int row = image.Width * 4;
            for (int y = 0; y < image.Height; y++)
                Buffer.BlockCopy(image.Data, (image.Height - 1 - y) * row, m_Data, y * row, row);
            return true;
        }

        byte[] TopDownRGBA()
        {
            var pixels = GetPixels32();
            var rgba = new byte[m_Width * m_Height * 4];
            for (int y = 0; y < m_Height; y++)
                for (int x = 0; x < m_Width; x++)
                {
                    var c = pixels[y * m_Width + x];
                    int o = ((m_Height - 1 - y) * m_Width + x) * 4;
                    rgba[o] = c.r; rgba[o + 1] = c.g; rgba[o + 2] = c.b; rgba[o + 3] = c.a;
                }
            return rgba;
        }

        public byte[] EncodeToPNG()
        {
            using var stream = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WritePng(TopDownRGBA(), m_Width, m_Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
            return stream.ToArray();
        }

        internal void CopyBlock(int srcX, int srcY, int w, int h, Texture2D dst, int dstX, int dstY)
        {
            if (m_Format == dst.m_Format && BytesPerPixel(m_Format) > 0 && !IsBlockFormat(m_Format))
            {
                int bpp = BytesPerPixel(m_Format);
                for (int y = 0; y < h; y++)
                    Buffer.BlockCopy(m_Data, ((srcY + y) * m_Width + srcX) * bpp, dst.m_Data, ((dstY + y) * dst.m_Width + dstX) * bpp, w * bpp);
            }
            else if (IsBlockFormat(m_Format) && m_Format == dst.m_Format)
            {
                int bytes = DataSize(m_Format, 4, 4);
                int srcRow = (m_Width + 3) / 4, dstRow = (dst.m_Width + 3) / 4;
                for (int y = 0; y < h / 4; y++)
                    Buffer.BlockCopy(m_Data, ((srcY / 4 + y) * srcRow + srcX / 4) * bytes, dst.m_Data, ((dstY / 4 + y) * dstRow + dstX / 4) * bytes, (w / 4) * bytes);
            }
            else
            {
                dst.SetPixels(dstX, dstY, w, h, GetPixels(srcX, srcY, w, h));
            }
        }

        static bool IsBlockFormat(TextureFormat f) => DataSize(f, 4, 4) != 16 * BytesPerPixel(f);
    }

    public partial class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_Pool = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            m_Width = width;
            m_Height = height;
            this.depth = depth;
            this.format = format;
        }

        public static RenderTexture active { get; set; }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool isPowerOfTwo { get; set; }
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; } = true;
        bool created;
        internal bool inPool;

        public bool Create() { created = true; return true; }
        public void Release() { created = false; }

        public void DiscardContents(bool discardColor, bool discardDepth) { }
        public void ResolveAntiAliasedSurface() { }

        public static RenderTexture GetTemporary(int width, int height) => GetTemporary(width, height, 0, RenderTextureFormat.Default);
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) => GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default);

        // A released temporary of the same size and format is handed out again, as Unity's pool does.
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            for (int i = 0; i < s_Pool.Count; i++)
            {
                var rt = s_Pool[i];
                if (rt.width == width && rt.height == height && rt.depth == depthBuffer && rt.format == format)
                {
                    s_Pool.RemoveAt(i);
                    rt.inPool = false;
                    return rt;
                }
            }
            var created = new RenderTexture(width, height, depthBuffer, format);
            created.Create();
            return created;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp == null || temp.inPool)
                return;
            temp.inPool = true;
            // Pooled textures stay in the list for good; Unity frees temporaries left unused for a
            // few frames.
            s_Pool.Add(temp);
        }
    }
}
