/*
 * Holds one condition record keyed by int id: eleven bool check flags, an ignoreCover int list,
 * four ints (func, checkNotFunc, checkFunc, checkType) and an exData string. Read interleaves them
 * exactly as declared: ignoreCover sits between checkCover and checkAllowRoad, and checkSPA comes
 * after the ints. The declaration order is therefore the file order. CreateRawDataIntDictionary
 * loads the table from the default path or a given one.
 */
using System.Collections.Generic;

namespace ConfigData
{
    public class conditionconfig : RawData<int>
    {
        public bool checkLock;
        public bool checkPass;
        public bool checkPlace;
        public bool checkCover;
        /// <summary>
        /// The only list in the record. Its ids are kept as read, with no lookup in this class.
        /// </summary>
        public List<int> ignoreCover;
        public bool checkAllowRoad;
        public bool checkObstacle;
        public bool checkRoad;
        public bool checkWall;
        public bool checkAisle;
        public bool checkBDArea;
        public int func;
        public int checkNotFunc;
        public int checkFunc;
        public int checkType;
        public bool checkSPA;
        public string exData;

        public static RawDataIntDictionary<conditionconfig> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<conditionconfig>(
                    "config/rawdata/conditionconfig", MAXKEY, SPLITTER, CRC);
            else
                return new RawDataIntDictionary<conditionconfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }

        /// <summary>
        /// Eighteen values per record: id, eleven bools, one list, four ints and exData.
        /// </summary>
        public static int MAXKEY
        {
            get { return 18; }
        }

        public static int SPLITTER
        {
            get { return 1; }
        }

        public static string CRC
        {
            get { return "07eb5e4fa31b509ba1d3895de5b2aa88"; }
        }

        /// <summary>
        /// Bools use boolRead and ints use intRead. Each call advances the shared RawFile, so using
        /// the wrong reader for one field misaligns every field after it. The method always returns
        /// true.
        /// </summary>
        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            checkLock = RawFileReaderUtils.boolRead(file);
            checkPass = RawFileReaderUtils.boolRead(file);
            checkPlace = RawFileReaderUtils.boolRead(file);
            checkCover = RawFileReaderUtils.boolRead(file);
            ignoreCover = RawFileReaderUtils.List_intRead(file);
            checkAllowRoad = RawFileReaderUtils.boolRead(file);
            checkObstacle = RawFileReaderUtils.boolRead(file);
            checkRoad = RawFileReaderUtils.boolRead(file);
            checkWall = RawFileReaderUtils.boolRead(file);
            checkAisle = RawFileReaderUtils.boolRead(file);
            checkBDArea = RawFileReaderUtils.boolRead(file);
            func = RawFileReaderUtils.intRead(file);
            checkNotFunc = RawFileReaderUtils.intRead(file);
            checkFunc = RawFileReaderUtils.intRead(file);
            checkType = RawFileReaderUtils.intRead(file);
            checkSPA = RawFileReaderUtils.boolRead(file);
            exData = RawFileReaderUtils.stringRead(file);
            return true;
        }
    }
}
