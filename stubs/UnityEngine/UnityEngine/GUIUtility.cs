// Stand-in for UnityEngine.GUIUtility.systemCopyBuffer: the clipboard of this process; the
// machine's own clipboard is not reached.
namespace UnityEngine
{
    public static partial class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }
}
