/*
 * Maps a sound id to its bundle and asset names and caches each result in a static dictionary
 * shared by all instances.
 */
using UnityEngine;
using UnityEngine.Audio;

using System.Collections.Generic;
using ConfigData;
using Common;

namespace GameCore
{
    public class SoundDataModel : ISoundDataModel
    {
        /// <summary>
        /// 声音表
        /// </summary>
        static RawDataIntDictionary<soundconfig> _mSoundConfig;

        public SoundDataModel()
        {
            //声音表
            _mSoundConfig = soundconfig.CreateRawDataIntDictionary();
        }


        /// <summary>
        /// Filled on demand and never cleared here, so an entry stays for the rest of the run.
        /// </summary>
        static Dictionary<int, AssetData> _mAssetData = new Dictionary<int, AssetData>();
        public AssetData GetAssetData(int id)
        {
            AssetData assetData;
            if (_mAssetData.TryGetValue(id, out assetData))
            {
                return assetData;
            }

            // On a miss nothing is cached and null is returned, so a later call looks the id up
            // again.
            var config = _mSoundConfig.Get(id);
            if (config != null)
            {
                assetData = new AssetData();
                assetData.assetBundleName = config.bundleName;
                assetData.assetName = config.assetName;
                _mAssetData.Add(id, assetData);
            }
            return assetData;
        }

    }
}
