/*
 * Defines the shared strIntData pair and the alarmconfig record, whose Read takes an int id, a
 * bundle name string and a float list from a RawFile in that order. CreateRawDataIntDictionary
 * loads all records from the default path, or from a given one.
 */
using System.Collections.Generic;

namespace ConfigData
{
    /// <summary>
    /// Element type of the Effects lists that attachmentConfig and charactermodelconfig read
    /// through RawFileReader.List_strIntDataRead.
    /// </summary>
    public class strIntData
    {
        public string sval;
        public int ival;
    }

    public class alarmconfig : RawData<int>
    {
        public string assetbundleName;
        public List<float> scale;

        public static RawDataIntDictionary<alarmconfig> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<alarmconfig>("config/rawdata/alarmconfig", MAXKEY,
                    SPLITTER, CRC);
            else
                return new RawDataIntDictionary<alarmconfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }

        /// <summary>
        /// Equals the number of values Read takes per record: id, assetbundleName and scale.
        /// </summary>
        public static int MAXKEY
        {
            get { return 3; }
        }

        public static int SPLITTER
        {
            get { return 1; }
        }

        public static string CRC
        {
            get { return "f83bfb66f4dd94daebf6272adea98470"; }
        }

        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            assetbundleName = RawFileReaderUtils.stringRead(file);
            scale = RawFileReaderUtils.List_floatRead(file);
            return true;
        }
    }
}
