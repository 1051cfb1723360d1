/*
 * Loads two raw-data config tables at construction and uses them to put a BehaviorTreeProxy into a
 * configured state. A behavior ID is looked up in the skill table or the common table, and the
 * proxy is switched to the tree that the record names. The record's parameters are written into
 * the tree's variables only if that switch succeeds. Skill records carry key/value pairs, while
 * common records carry positional int and string lists that map onto fixed variable names.
 */
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;
using UnityEngine;
using Common;
using AssetBundleSystem.Loader;

namespace EntitySystem
{
    public class BehaviorActionConfig : Singleton<BehaviorActionConfig>
    {
        public ConfigData.RawDataIntDictionary<ConfigData.common_behavior_config> commonBehaviorConfig;
        public ConfigData.RawDataIntDictionary<ConfigData.skill_behavior_config> skillBehaviorConfig;

        // 技能行为树常用key定义 其他行为树可根据需要增加
        public const string MOVETO = "#MOVETO";
        public const string ISMOVE = "#ISMOVE";
        public const string ENDMOVEDIR = "#ENDMOVEDIR";
        public const string ISMOVETOWARD = "#ISMOVETOWARD";
        public const string DESTROYWIN = "#DESTROYWIN";
        public const string MSGSHOW = "#MSGSHOW";
        public const string MSGHIDE = "#MSGHIDE";
        public const string DUSTID = "#DUSTID";
        public const string HITPOS = "#HITPOS";
        public const string STARTPOS = "#STARTPOS";
        public const string WAIT = "#WAIT";
        public const string TIMEOUT = "#TIMEOUT";
        public const string BREAK_CHARGE = "#BREAK_CHARGE";
        public const string END_CHARGE = "#END_CHARGE";
        public const string BREAK_CHANNEL = "#BREAK_CHANNEL";
        public const string SWITCH = "#SWITCH";
        public const string CAST = "#CAST";
        public const string DIR = "#DIR";
        // 暂时公用的字段
        public string[] IntKeys = new string[]{ "N1", "N2", "N3", "N4", "N5" };
        public string[] StringKeys = new string[]{ "S1", "S2", "S3", "S4", "S5" };

        public BehaviorActionConfig()
        {
            commonBehaviorConfig = new ConfigData.RawDataIntDictionary<ConfigData.common_behavior_config>( "config/rawdata/common_behavior_config", ConfigData.common_behavior_config.MAXKEY, ConfigData.common_behavior_config.SPLITTER, ConfigData.common_behavior_config.CRC );
            skillBehaviorConfig = new ConfigData.RawDataIntDictionary<ConfigData.skill_behavior_config>( "config/rawdata/skill_behavior_config", ConfigData.skill_behavior_config.MAXKEY, ConfigData.skill_behavior_config.SPLITTER, ConfigData.skill_behavior_config.CRC );
        }

        public bool SetupSkillBehavior( BehaviorTreeProxy proxy, int skillID, int behaviorid )
        {
            // A missing record or a failed tree switch returns false, and no variables are
            // written.
            var config = skillBehaviorConfig.Get( behaviorid, true );
            if( config == null )
                return false;

            //切换行为树
            if( !proxy.SetCurrentBehavior( config.behavior ) )
                return false;

            // Integer and float pairs are written in list order under their own key names,
            // integers first. A later pair with the same key overwrites an earlier one.
            if( config.nParam != null )
            {
                var curValindex = config.nParam;

                for( int i = 0; i < curValindex.Count; i++ )
                {
                    var param = curValindex[i];
                    proxy.SetBehaviorValue( param.key, param.value );
                }
            }

            if( config.fParam != null )
            {
                var curValindex = config.fParam;

                for( int i = 0; i < curValindex.Count; i++ )
                {
                    var param = curValindex[i];
                    proxy.SetBehaviorValue( param.key, param.value );
                }
            }

            return true;
        }

        public bool SetupBehavior( BehaviorTreeProxy proxy, int behaviorid )
        {
            var config = commonBehaviorConfig.Get( behaviorid, true );

            // A missing record returns false without touching the proxy.
            return config == null ? false : SetupBehavior( proxy, config );
        }

        public bool SetupBehavior( BehaviorTreeProxy proxy, ConfigData.common_behavior_config config )
        {
            //切换行为树
            if( !proxy.SetCurrentBehavior( config.behavior ) )
                return false;


            // For example, num [3, 7] sets N1 to 3 and N2 to 7. N3 to N5 are not written and keep
            // whatever the tree already held.
            if( config.num != null ) 
            {
                var nums = config.num;
                for( int i = 0; i < nums.Count; i++ )
                {
                    proxy.SetBehaviorValue( IntKeys[i], nums[i] );
                }
            }

            if( config.str != null )
            {
                var strs = config.str;
                for( int i = 0; i < strs.Count; i++ )
                {
                    proxy.SetBehaviorValue( StringKeys[i], strs[i] );
                }
            }

            return true;
        }
    }
}
