/*
 * Shares the file-mode root folder for raw tables and a registry of every collection keyed by file
 * url.
 */
using UnityEngine;
using System.Collections.Generic;
using ConfigJson;

namespace ConfigData
{
    public static class RawDataConfig
    {
        public static string rootPath
        {
            get;
            set;
        }
        public static Dictionary<string, IRawDataCollection> s_RawDataDictAll = new Dictionary<string, IRawDataCollection>();
    }
}
