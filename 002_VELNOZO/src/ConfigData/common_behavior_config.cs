/*
 * A generic behavior record keyed by int id: a behavior name, a time, a layer, and untyped int,
 * string and float parameter lists. Read takes them in declaration order.
 * CreateRawDataIntDictionary loads the table from the default path or a given one.
 */
using System.Collections.Generic;

namespace ConfigData
{
    public class common_behavior_config : RawData<int>
    {
        public string behavior;
        public float behaviorTime;
        public int behaviorLayer;
        public List<int> num;
        public List<string> str;
        public List<float> fval;

        public static RawDataIntDictionary<common_behavior_config> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<common_behavior_config>(
                    "config/rawdata/common_behavior_config", MAXKEY, SPLITTER, CRC);
            else
                return new RawDataIntDictionary<common_behavior_config>(fileurl, MAXKEY, SPLITTER, CRC);
        }

        /// <summary>
        /// Seven values per record: id, behavior, behaviorTime, behaviorLayer, num, str and fval.
        /// </summary>
        public static int MAXKEY
        {
            get { return 7; }
        }

        public static int SPLITTER
        {
            get { return 1; }
        }

        public static string CRC
        {
            get { return "1fc048d2d945963c297eb1757738b3e1"; }
        }

        /// <summary>
        /// The three parameter lists are read last, after the scalars. The method always returns
        /// true.
        /// </summary>
        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            behavior = RawFileReaderUtils.stringRead(file);
            behaviorTime = RawFileReaderUtils.floatRead(file);
            behaviorLayer = RawFileReaderUtils.intRead(file);
            num = RawFileReaderUtils.List_intRead(file);
            str = RawFileReaderUtils.List_stringRead(file);
            fval = RawFileReaderUtils.List_floatRead(file);
            return true;
        }
    }
}
