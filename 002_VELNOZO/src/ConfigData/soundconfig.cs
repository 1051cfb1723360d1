/*
 * Describes one sound record keyed by int id and adapts it to a language version chosen for the
 * whole process. SetLanguageVersion stores a version index and a suffix array in statics shared by
 * every record. DoneRead parses the json field into a per-record sbyte array of LanguageOpType
 * values indexed by version. GetAssetBundleName and IsCanPlay then read the entry for the current
 * version, falling back to the stored bundle and to playable when no version is set or the array
 * is missing or too short.
 */
using System;
using System.Collections.Generic;

namespace ConfigData
{
    public class soundconfig : RawData<int>
    {
        public class soundJsonData
        {
            public List<sbyte> LanguageOPs;
        }


        //语言版本需求
        protected int curLanguageVersion = -1; //缓存版本 
        protected static string[] s_LanguageSuffix = null;
        //语言版本配置文件 
        public enum LanguageOpType
        {
            DontPlay = -1, //不允许播放
            PlayDefault = 0, //默认状态
            PlayCurVersion = 1, //修改成当前版本专用的
        }

        protected static int s_LanguageVersion= -1;
        /// <summary>
        /// versionSuffix must have an entry at index version whenever any record marks that version
        /// PlayCurVersion, because GetAssetBundleName reads it directly.
        /// </summary>
        public static void SetLanguageVersion(int version, string[] versionSuffix)
        {
            s_LanguageVersion = version;
            s_LanguageSuffix = versionSuffix;
        }

        public int snap;//0一次性，1循环，2编辑器 
        public int group;//删除条件 MAX AUTO MANUAL           
        public string bundleName; //音效包名 
        public string assetName; //音效名称
        public int minDistance;
        public int maxDistance;
        public List<float> playSameParam;//同时空参数
        public string json;
        public sbyte[] LanguageOps { get;protected set; }
        public string GetAssetBundleName()
        {
            // Only a value of 1 for the current version changes the name: every ".ab" in
            // bundleName gets the suffix inserted before it, so with suffix "_x", "sfx/hit.ab"
            // becomes "sfx/hit_x.ab". Otherwise bundleName is returned as stored.
            if (s_LanguageVersion != -1 && LanguageOps != null && LanguageOps.Length > s_LanguageVersion)
            {
                if (LanguageOps[s_LanguageVersion] == (int)LanguageOpType.PlayCurVersion)
                {
                    var suff = s_LanguageSuffix[s_LanguageVersion];//获取版本后缀
                    return bundleName.Replace(".ab",suff+ ".ab");
                }
            }
            return bundleName;

        }
        public bool IsCanPlay()
        {
            // No version, no ops or no entry for the version means the sound is playable; only an
            // entry of -1 blocks it.
            if (s_LanguageVersion == -1 || LanguageOps==null || LanguageOps.Length<= s_LanguageVersion)
            {
                return true;
            }
            if (LanguageOps[s_LanguageVersion] == (int)LanguageOpType.DontPlay)
            {
                return false;
            }
            return true;
        }

        public override void DoneRead()
        {
            if (!string.IsNullOrEmpty(json))
            {
                // JsonUtility matches the field name LanguageOPs, so the JSON key must use that
                // spelling. LanguageOps stays null when json is empty or no list comes back.
                var jsonUt = UnityEngine.JsonUtility.FromJson<soundJsonData>(json);
                if (jsonUt.LanguageOPs != null)
                {
                    LanguageOps = jsonUt.LanguageOPs.ToArray();
                }
            }
            
        }
        public static RawDataIntDictionary<soundconfig> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<soundconfig>("config/rawdata/soundconfig", MAXKEY, SPLITTER, CRC);
            else
                return new RawDataIntDictionary<soundconfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }
        public static int MAXKEY { get { return 9; } }
        public static int SPLITTER { get { return 1; } }
        public static string CRC { get { return "c832e59bce7b0d54571be35ba5da790e"; } }
        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            snap = RawFileReaderUtils.intRead(file);
            group = RawFileReaderUtils.intRead(file);
            bundleName = RawFileReaderUtils.stringRead(file);
            assetName = RawFileReaderUtils.stringRead(file);
            minDistance = RawFileReaderUtils.intRead(file);
            maxDistance = RawFileReaderUtils.intRead(file);
            playSameParam = RawFileReaderUtils.List_floatRead(file);
            json = RawFileReaderUtils.stringRead(file);
            return true;
        }
    }
}
