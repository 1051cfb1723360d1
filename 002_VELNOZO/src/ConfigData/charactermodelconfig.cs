/*
 * Describes how one character model, keyed by int id, is built and shown: scene asset bundle, skin
 * and material, component ids, animation and effect settings, transform lists, a UI bundle with
 * bounds and hit sizes, and placeholder and face data. Read takes all 31 fields after the id from
 * a RawFile in declaration order. Adding or moving a field therefore means changing the field
 * list, Read and MAXKEY together, at the same position.
 */
using System.Collections.Generic;

namespace ConfigData
{
    public class charactermodelconfig : RawData<int>
    {
        //角色编辑信息
        //=========================

        //角色静态模型编辑信息
        //=========================
        public string AssetbundleName;
        public string SkinAB;
        public string Material;
        public List<int> Components;
        public List<float> flashArgs;
        public List<float> RunAnimationPara;
        public string AnimatorCtrl;
        public float FadeInTime;
        public string ShaderConfigName;
        /// <summary>
        /// Effect entries as strIntData pairs, read through RawFileReader.List_strIntDataRead.
        /// </summary>
        public List<strIntData> Effects;
        /// <summary>
        /// Position, Rotation and Scale arrive as plain float lists. This class neither checks
        /// their length nor turns them into vectors.
        /// </summary>
        public List<float> Position;
        public List<float> Rotation;
        public List<float> Scale;
        public List<float> BillBoardPosition;

        //角色UI模型编辑信息
        //=========================
        public string UIAssetbundleName;
        public List<float> Bounds;
        public float ShadowScale;
        public float HitRadius;
        public float HitHeight;
        public float ModelNomalize;
        public float UIBodyOffset;
        public int SelectionType;
        /// <summary>
        /// A list of names read with List_stringRead. This class does not act on them.
        /// </summary>
        public List<string> DropNodesOnLoad;
        public int ChangeBodyAction;

        //特征属性
        //=========================
        public List<int> scenePlaceHolder;
        public List<int> guiPlaceHolder;
        public int gdoffset;
        public int faceID;
        public List<float> combinedRect;
        public int bodyPartAnimatorType;
        public int ShowID;

        public static RawDataIntDictionary<charactermodelconfig> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<charactermodelconfig>(
                    "config/rawdata/charactermodelconfig", MAXKEY, SPLITTER, CRC);
            else
                return new RawDataIntDictionary<charactermodelconfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }

        /// <summary>
        /// 32 values per record: the id plus 31 fields. The number of calls in Read must stay equal
        /// to this.
        /// </summary>
        public static int MAXKEY
        {
            get { return 32; }
        }

        public static int SPLITTER
        {
            get { return 1; }
        }

        public static string CRC
        {
            get { return "563182dc4f75b514d304961e95069b4a"; }
        }

        /// <summary>
        /// The order follows the field declarations exactly. Each call advances the shared RawFile,
        /// so swapping any two calls shifts every later field. The method always returns true.
        /// </summary>
        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            AssetbundleName = RawFileReaderUtils.stringRead(file);
            SkinAB = RawFileReaderUtils.stringRead(file);
            Material = RawFileReaderUtils.stringRead(file);
            Components = RawFileReaderUtils.List_intRead(file);
            flashArgs = RawFileReaderUtils.List_floatRead(file);
            RunAnimationPara = RawFileReaderUtils.List_floatRead(file);
            AnimatorCtrl = RawFileReaderUtils.stringRead(file);
            FadeInTime = RawFileReaderUtils.floatRead(file);
            ShaderConfigName = RawFileReaderUtils.stringRead(file);
            Effects = RawFileReader.List_strIntDataRead(file);
            Position = RawFileReaderUtils.List_floatRead(file);
            Rotation = RawFileReaderUtils.List_floatRead(file);
            Scale = RawFileReaderUtils.List_floatRead(file);
            BillBoardPosition = RawFileReaderUtils.List_floatRead(file);
            UIAssetbundleName = RawFileReaderUtils.stringRead(file);
            Bounds = RawFileReaderUtils.List_floatRead(file);
            ShadowScale = RawFileReaderUtils.floatRead(file);
            HitRadius = RawFileReaderUtils.floatRead(file);
            HitHeight = RawFileReaderUtils.floatRead(file);
            ModelNomalize = RawFileReaderUtils.floatRead(file);
            UIBodyOffset = RawFileReaderUtils.floatRead(file);
            SelectionType = RawFileReaderUtils.intRead(file);
            DropNodesOnLoad = RawFileReaderUtils.List_stringRead(file);
            ChangeBodyAction = RawFileReaderUtils.intRead(file);
            scenePlaceHolder = RawFileReaderUtils.List_intRead(file);
            guiPlaceHolder = RawFileReaderUtils.List_intRead(file);
            gdoffset = RawFileReaderUtils.intRead(file);
            faceID = RawFileReaderUtils.intRead(file);
            combinedRect = RawFileReaderUtils.List_floatRead(file);
            bodyPartAnimatorType = RawFileReaderUtils.intRead(file);
            ShowID = RawFileReaderUtils.intRead(file);
            return true;
        }
    }
}
