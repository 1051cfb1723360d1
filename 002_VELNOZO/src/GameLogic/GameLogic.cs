/*
 * Defines clone-object notification kinds and a delegate receiving type, guid and attach values.
 */
using GameFramework.Debugger;
using Sirenix.OdinInspector;

namespace GameLogic
{
    public enum CloneGameNotifyType
    {
        eCreated,
        eLayoutFresh,
        eDelete,
        eDestoryAll
    }

    public delegate void CloneObjectDelegate(string type, int guid, string attach);
}
