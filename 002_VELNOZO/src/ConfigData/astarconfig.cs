/*
 * Holds one pathfinding setting record keyed by int id: a flag, five barrier floats, a move config
 * id, a direction type and a JSON string. Read consumes these in declaration order from a RawFile.
 * CreateRawDataIntDictionary builds the keyed table from the default rawdata path unless a
 * non-empty URL is given.
 */
namespace ConfigData
{
    public class astarconfig : RawData<int>
    {
        public bool checkSelfBarrier;
        public float defaultBarrier;
        public float roadBarrier;
        public float buildBarrier;
        public float obstacleBarrier;
        public float wallBarrier;

        public int moveConfigId;//自动寻路用来指定寻路用的走入行为
        public int directionType;
        public string exData;//json副表数据

        public static RawDataIntDictionary<astarconfig> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<astarconfig>("config/rawdata/astarconfig",
                    MAXKEY, SPLITTER, CRC);
            else
                return new RawDataIntDictionary<astarconfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }

        /// <summary>
        /// Ten values per record: the id plus the nine fields Read assigns. This number must change
        /// whenever Read changes.
        /// </summary>
        public static int MAXKEY
        {
            get { return 10; }
        }

        public static int SPLITTER
        {
            get { return 1; }
        }

        public static string CRC
        {
            get { return "e58fa62d33b6a88d09c98193113a4416"; }
        }

        /// <summary>
        /// Each reader call advances the same RawFile, so this order is the record layout of the
        /// data file and must match it exactly. The method always returns true.
        /// </summary>
        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            checkSelfBarrier = RawFileReaderUtils.boolRead(file);
            defaultBarrier = RawFileReaderUtils.floatRead(file);
            roadBarrier = RawFileReaderUtils.floatRead(file);
            buildBarrier = RawFileReaderUtils.floatRead(file);
            obstacleBarrier = RawFileReaderUtils.floatRead(file);
            wallBarrier = RawFileReaderUtils.floatRead(file);
            moveConfigId = RawFileReaderUtils.intRead(file);
            directionType = RawFileReaderUtils.intRead(file);
            exData = RawFileReaderUtils.stringRead(file);
            return true;
        }
    }
}
