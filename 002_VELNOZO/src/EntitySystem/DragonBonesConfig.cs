/*
 * Caches the DragonBones body and component config tables as int-keyed dictionaries in a
 * singleton. Init fills both tables once, and every lookup needs it to have run first. ReplaceBody
 * and RepalceCmps then rewrite entries in place, so later lookups of one id return another id's
 * row.
 */
using Common;
using DragonBones;

namespace EntitySystem
{
    public class DragonBonesConfig : Singleton<DragonBonesConfig>
    {
        /// <summary>
        /// Read by IsSingleHeadImage; while false, no head icon is returned for any id.
        /// </summary>
        [AppDataModelOption]
        public static bool s_UseHeadIcon { get; set; } = true;

        private ConfigData.RawDataIntDictionary<ConfigData.dbbodyconfig> m_dbBodyConfig;
        private ConfigData.RawDataIntDictionary<ConfigData.dbcomponentcfg> m_DbcompConfig;

        public void Init()
        {
            // Only the component table is checked, but both tables are filled together, so a
            // second call leaves both untouched.
            if (m_DbcompConfig == null)
            {
                m_dbBodyConfig = ConfigData.dbbodyconfig.CreateRawDataIntDictionary();
                m_DbcompConfig = ConfigData.dbcomponentcfg.CreateRawDataIntDictionary();
            }
        }

        public ConfigData.dbbodyconfig GetDBBodyConfig(int id)
        {
            return m_dbBodyConfig.Get(id);
        }

        public ConfigData.dbcomponentcfg GetDBComponentcfg(int id)
        {
            return m_DbcompConfig.Get(id);
        }

        public bool IsSpineBody(int id)
        {
            var config = m_dbBodyConfig.Get(id);
            // A body counts as Spine only when its row exists and names a Spine asset bundle; an
            // unknown id gives false.
            if (config != null && !string.IsNullOrEmpty(config.spineAb))
                return true;
            return false;
        }

        /// <summary>
        /// Returns the body's head icon name, or null when the option is off or the id has no row.
        /// </summary>
        public string IsSingleHeadImage(int id)
        {
            if (s_UseHeadIcon)
            {
                var config = m_dbBodyConfig.Get(id);
                if (config != null)
                    return config.iconHead;
            }

            return null;
        }

        public void ReplaceBody(int[] replaceBodyIDs)
        {
            // Input is flat id pairs, so {10, 20} makes id 10 return row 20. A pair whose source
            // row is missing is skipped, and the array must have even length or the last read runs
            // past its end.
            for (var i = 0; i < replaceBodyIDs.Length; i += 2)
            {
                var cfg = m_dbBodyConfig.Get(replaceBodyIDs[i + 1]);
                if (cfg != null)
                {
                    m_dbBodyConfig.Data[replaceBodyIDs[i]] = cfg;
                }
            }
        }

        public void RepalceCmps(int[] repalceCmpIDs)
        {
            // Same pair layout and skip rule as ReplaceBody, applied to the component table.
            for (var i = 0; i < repalceCmpIDs.Length; i += 2)
            {
                var cfg = m_DbcompConfig.Get(repalceCmpIDs[i + 1]);
                if (cfg != null)
                {
                    m_DbcompConfig.Data[repalceCmpIDs[i]] = cfg;
                }
            }
        }
    }
}
