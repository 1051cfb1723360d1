// Stand-in for NPinyin's data tables PyCode.codes and PyHash.hashes, which the source lacks: an
// empty table (one bucket, no entries), so no character has a pinyin and each is returned as is.
namespace NPinyin
{
    internal static partial class PyCode
    {
        internal static readonly string[] codes = new string[] { "" };
    }

    internal static partial class PyHash
    {
        internal static readonly short[][] hashes = new short[][] { new short[0] };
    }
}
