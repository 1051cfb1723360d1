/*
 * Static slots that outside code fills with the effect manager, the effect-pool accessor and the
 * default movement-event-handler factory. GenerateUserID joins lookup ID, guid and index with
 * underscores, e.g. 12, "ab", 3 gives "12_ab_3".
 */
using Common;
using PoolSystem;
using System.Text;
namespace EffectSystem
{
    public static class EffectSystemLocator
    {
        public static IEffectManager effectManager { get; set; }
        public static GetTransformIntKeyPoolDelegate getEffectObjectPool { get; set; }
        public static DefaultEffectMovementEventHandlerCreator defaultEffectMovementEventHandlerCreator { get; set; }
        public static string GenerateUserID(IObjectLookupItem cc, string guid, int index)
        {
            // One shared builder is reset and reused on every call.
            s_UserIDStringBuilder.Length = 0;
            s_UserIDStringBuilder.Append(cc.objectLookupID);
            s_UserIDStringBuilder.Append("_");
            s_UserIDStringBuilder.Append(guid);
            s_UserIDStringBuilder.Append("_");
            s_UserIDStringBuilder.Append(index);
            return s_UserIDStringBuilder.ToString();
        }
       private static StringBuilder s_UserIDStringBuilder = new StringBuilder();
    }
}
