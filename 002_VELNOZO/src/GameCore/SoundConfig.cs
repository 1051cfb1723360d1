/*
 * Reads the sound table and the sound group table once when the singleton is built and adds a
 * group lookup by name. The getters return null for an unknown id or name, and RemapSoundID makes
 * some sound ids resolve to other rows.
 */
using UnityEngine;
using UnityEngine.Audio;

using System.Collections.Generic;
using ConfigData;

namespace GameCore
{
    /// <summary>
    /// The tables are static fields, so every SoundConfig instance shares them, and each
    /// construction reloads them.
    /// </summary>
    public class SoundConfig : Common.Singleton<SoundConfig>
    {
        /// <summary>
        /// 声音表
        /// </summary>
        static RawDataIntDictionary<soundconfig> _mSoundConfig;
        /// <summary>
        /// 声音分组表
        /// </summary>
        static RawDataIntDictionary<soundcommonconfig> _mSoundCommonconfig;
        /// <summary>
        /// 声音分组表，映射表
        /// </summary>
        static Dictionary<string, soundcommonconfig> _mSoundCommonconfigLookup;

        /// <summary>
        /// 声音表构造器
        /// </summary>
        public SoundConfig()
        {
            //组表
            _mSoundCommonconfig = soundcommonconfig.CreateRawDataIntDictionary();
            // Group rows must be read before the loop below builds the lookup from them.
            _mSoundCommonconfig.ReadAll();

            //声音表
            _mSoundConfig = soundconfig.CreateRawDataIntDictionary();
            _mSoundConfig.ReadAll();
            _mSoundCommonconfigLookup = new Dictionary<string, soundcommonconfig>();
            //组表映射
            foreach (var item in _mSoundCommonconfig.Data)
            {
                var table = item.Value;
                // Dictionary.Add throws on a repeated key, so two groups with the same name stop
                // construction.
                _mSoundCommonconfigLookup.Add(table.name, table);
            }
        }
        /// <summary>
        /// 根据声音id得到声音分组id得到组表
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>表数据</returns>
        public soundcommonconfig GetCommonconfig(int id)
        {
            soundcommonconfig config;
            // TryGetValue leaves config null on a miss, so callers get null for an unknown id.
            _mSoundCommonconfig.Data.TryGetValue(id, out config);
            return config;
        }
        /// <summary>
        /// 根据组名得到组表
        /// </summary>
        /// <param name="name">组名</param>
        /// <returns>表数据</returns>
        public soundcommonconfig GetCommonconfigLookup(string name)
        {
            soundcommonconfig config;
            _mSoundCommonconfigLookup.TryGetValue(name, out config);
            return config;
        }
        /// <summary>
        /// 根据声音id得到声音表
        /// </summary>
        /// <param name="id">声音id</param>
        /// <returns>声音</returns>
        public soundconfig GetConfig(int id)
        {
            soundconfig config;
            _mSoundConfig.Data.TryGetValue(id, out config);
            return config;
        }

        /// <summary>
        /// SoundID 重映射
        /// </summary>
        /// <param name="soundIDs"></param>
        public void RemapSoundID(int[] soundIDs)
        {
            // Reads the array as pairs of target id and source id; for example, { 5, 9 } makes id
            // 5 return the row of id 9. The length is expected to be even, since i + 1 is read on
            // every pass.
            for (int i = 0; i < soundIDs.Length; i += 2)
            {
                var cfg = _mSoundConfig.Get(soundIDs[i + 1]);
                // When the source id has no row, the target id keeps its current entry.
                if (cfg != null)
                {
                    _mSoundConfig.Data[soundIDs[i]] = cfg;
                }
            }
        }
    }
}
