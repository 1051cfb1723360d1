/*
 * Seek origins numbered 0, 1 and 2; Begin is another name for SEEK_SET.
 */
namespace NetWorkUnit
{
    public enum NetBitStreamWhere
    {
        SEEK_SET = 0,
        SEEK_CUR = 1,
        SEEK_END = 2,
        Begin = SEEK_SET,
    }
}
