/*
 * Parameter classes that produce a world unit key string. The base returns an empty key, and each
 * subclass formats its fields into a group-based key.
 */
namespace FightState
{
    public class WorldEntityBaseParam
    {
        public virtual string GetUnitKey()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 裂隙 地牢   唯一key: 0_箱子组_0
    /// </summary>
    public sealed class WorldEntityBaseParam_LiLianDiZi : WorldEntityBaseParam
    {
        public int group;

        public override string GetUnitKey()
        {
            // The 0 placeholders are literal zeros, so group 3 gives 0_3_0.
            return $"{0}_{group}_{0}";
        }
    }

    /// <summary>
    /// 裂隙 点位   唯一key: 0_组_点位ID
    /// </summary>
    public sealed class WorldEntityBaseParam_LiLianPoint : WorldEntityBaseParam
    {
        public int group;
        public int id;

        public override string GetUnitKey()
        {
            // For example, group 2 and id 5 give 0_2_5.
            return $"{0}_{group}_{id}";
        }
    }
}
