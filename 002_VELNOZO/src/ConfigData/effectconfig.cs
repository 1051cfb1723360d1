/*
 * Describes one effect record keyed by int id: a prefab bundle, an optional mirror bundle and
 * mode, sound ids and parameters, local offsets, a download-play flag, a lifetime and a JSON
 * string. Read fills the raw fields. DoneRead then parses jsonData with Unity's JsonUtility into
 * the nested effectJsonData type and copies materialGroupID out to a property.
 */
using System.Collections.Generic;

namespace ConfigData
{
    public class effectconfig : RawData<int>
    {
        /// <summary>
        /// Target type for JsonUtility. Its public field name must match the JSON key, or the value
        /// stays 0.
        /// </summary>
        public class effectJsonData
        {
            public int materialGroupID; //消融、溶解的材质类型，目前储存在json里
        }

        public string assetbundleName; //预设体AB路径 
        public string mirrorABName; //镜像ab包名，可选字段 
        public int mirrorType; //0不支持镜像，1手动填写镜像名，2自动直接加_左右标识 
        public List<int> sound; //音效id
        public List<int> soundParam; //音效参数
        public List<float> localPosition; //位置偏移
        public List<float> localRotation; //角度偏移
        public bool playWhenDownloaded; //播放时下载完成时播放
        public int lifetime; //生命周期
        public string jsonData; //扩展数据，json格式

        /// <summary>
        /// Set only by DoneRead. It stays 0 when jsonData is null or empty.
        /// </summary>
        public int materialGroupID { get;protected set; }


        public override void DoneRead()
        {
            if (!string.IsNullOrEmpty(jsonData))
            {
                var jsonUt = UnityEngine.JsonUtility.FromJson<effectJsonData>(jsonData);
                materialGroupID = jsonUt.materialGroupID;
            }
        }

        public static RawDataIntDictionary<effectconfig> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<effectconfig>("config/rawdata/effectconfig", MAXKEY, SPLITTER, CRC);
            else
                return new RawDataIntDictionary<effectconfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }
        /// <summary>
        /// Eleven values per record, matching the id plus the ten fields Read assigns.
        /// </summary>
        public static int MAXKEY { get { return 11; } }
        public static int SPLITTER { get { return 1; } }
        public static string CRC { get { return "f28014845f2088cd33773755fbb2c430"; } }
        /// <summary>
        /// The call order must match the file layout. The method always returns true.
        /// </summary>
        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            assetbundleName = RawFileReaderUtils.stringRead(file);
            mirrorABName = RawFileReaderUtils.stringRead(file);
            mirrorType = RawFileReaderUtils.intRead(file);
            sound = RawFileReaderUtils.List_intRead(file);
            soundParam = RawFileReaderUtils.List_intRead(file);
            localPosition = RawFileReaderUtils.List_floatRead(file);
            localRotation = RawFileReaderUtils.List_floatRead(file);
            playWhenDownloaded = RawFileReaderUtils.boolRead(file);
            lifetime = RawFileReaderUtils.intRead(file);
            jsonData = RawFileReaderUtils.stringRead(file);
            return true;
        }
    }
}
