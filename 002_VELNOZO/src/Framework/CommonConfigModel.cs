/*
 * Loads two config tables lazily on first request and caches them in static fields. The common
 * config is the single row keyed 0 of an int-keyed table. The shader config is a string-keyed
 * table that each GetShader call queries.
 */
using UnityEngine;
using ConfigData;

namespace Framework
{
    public class CommonConfigModel
    {
        private const int DefaultDropItem = -256;
        private const int DefaultDropMoney = -255;

        //configdata_commonconfig
        private static RawDataIntDictionary<commonconfig> _mConfigDict;
        private static commonconfig _mConfig;

        public static commonconfig GetConfig(bool warning = true)
        {
            if (_mConfig == null)
            {
                _mConfigDict = commonconfig.CreateRawDataIntDictionary();
                // Only the warning flag from the call that loads row 0 is used. While _mConfig is
                // still null, each call rebuilds the dictionary and looks up row 0 again.
                _mConfig = _mConfigDict.Get(0, warning);
            }
            return _mConfig;
        }

        //shaderconfig
        private static RawDataDictionary<string, shaderconfig> _mShaderConfigDict;

        public static shaderconfig GetShader(string key, bool warning = true)
        {
            if (_mShaderConfigDict == null)
            {
                _mShaderConfigDict = shaderconfig.CreateRawDataDictionary();
            }
            return _mShaderConfigDict.Get(key, warning);
        }

    }
}
