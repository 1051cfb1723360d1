/*
 * Describes one attachment record keyed by int id: asset bundle, skin and material paths, a shader
 * table key, a hang point, an animator path, an icon, an effect list, a fade-in time and a JSON
 * extension string. Read fills these in a fixed order from a RawFile. CreateRawDataIntDictionary
 * uses the default rawdata path when no URL is passed.
 */
using System.Collections.Generic;

namespace ConfigData
{
    public class attachmentConfig : RawData<int>
    {
        public string AssetbundleName; //当没有填Material的时候，这里是预设体路径同时又是材质静态贴图路径的AB包；填了材质表示预设体路径
        public string SkinAB; //皮肤包（通过换头+换一组子部件实现的换肤ab包）
        public string Material; //合批后的材质球路径
        public string ShaderConfigName; //Shader表的key
        public string HPName; //挂点名称
        public string AnimatorCtrl; //动画状态机的路径
        public string HideOther;
        public int icon; //挂饰图标
        public List<strIntData> Effects; //保存特效数据(特效资源绑定在预设对象,则不需要在此表设置)
        public int ShowID;
        public float FadeInTime;
        public string jsonData; //扩展数据，json解析

        public static RawDataIntDictionary<attachmentConfig> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<attachmentConfig>(
                    "config/rawdata/attachmentConfig", MAXKEY, SPLITTER, CRC);
            else
                return new RawDataIntDictionary<attachmentConfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }

        /// <summary>
        /// Thirteen values per record, matching the id plus the twelve fields Read assigns.
        /// </summary>
        public static int MAXKEY
        {
            get { return 13; }
        }

        public static int SPLITTER
        {
            get { return 1; }
        }

        public static string CRC
        {
            get { return "80f67ea896f544c50d793870cfd22e60"; }
        }

        /// <summary>
        /// Effects is read through RawFileReader.List_strIntDataRead, not RawFileReaderUtils, as is
        /// every list of a ConfigData class in these files. The call order must match the file
        /// layout, and the method always returns true.
        /// </summary>
        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            AssetbundleName = RawFileReaderUtils.stringRead(file);
            SkinAB = RawFileReaderUtils.stringRead(file);
            Material = RawFileReaderUtils.stringRead(file);
            ShaderConfigName = RawFileReaderUtils.stringRead(file);
            HPName = RawFileReaderUtils.stringRead(file);
            AnimatorCtrl = RawFileReaderUtils.stringRead(file);
            HideOther = RawFileReaderUtils.stringRead(file);
            icon = RawFileReaderUtils.intRead(file);
            Effects = RawFileReader.List_strIntDataRead(file);
            ShowID = RawFileReaderUtils.intRead(file);
            FadeInTime = RawFileReaderUtils.floatRead(file);
            jsonData = RawFileReaderUtils.stringRead(file);
            return true;
        }
    }
}
