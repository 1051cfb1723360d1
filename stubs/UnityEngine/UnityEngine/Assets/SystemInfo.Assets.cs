// Stand-in for UnityEngine.SystemInfo.SupportsTextureFormat (added beside the core's SystemInfo for
// WWWLoader): the stand-in's Texture2D holds the pixels of every format in memory, so each is
// supported.
namespace UnityEngine
{
    public static partial class SystemInfo
    {
        public static bool SupportsTextureFormat(TextureFormat format)
        {
            return true;
        }
    }
}
