/*
 * Holds a building layout record keyed by int id: an int list fd_pos, a model id, and the nested
 * int lists wall and decoration. Read takes them in that order, and CreateRawDataIntDictionary
 * loads the table from the default path or a given one.
 */
using System.Collections.Generic;

namespace ConfigData
{
    public class buildinglayoutconfig : RawData<int>
    {
        public List<int> fd_pos;
        public int model;
        /// <summary>
        /// wall and decoration are both read with List_List_intRead, so each is a list of int
        /// lists.
        /// </summary>
        public List<List<int>> wall;
        public List<List<int>> decoration;

        public static RawDataIntDictionary<buildinglayoutconfig> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<buildinglayoutconfig>(
                    "config/rawdata/buildinglayoutconfig", MAXKEY, SPLITTER, CRC);
            else
                return new RawDataIntDictionary<buildinglayoutconfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }

        /// <summary>
        /// Five values per record: id, fd_pos, model, wall and decoration.
        /// </summary>
        public static int MAXKEY
        {
            get { return 5; }
        }

        public static int SPLITTER
        {
            get { return 1; }
        }

        public static string CRC
        {
            get { return "1e222422f3fa480a9c9e98e8bd1a03c7"; }
        }

        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            fd_pos = RawFileReaderUtils.List_intRead(file);
            model = RawFileReaderUtils.intRead(file);
            wall = RawFileReaderUtils.List_List_intRead(file);
            decoration = RawFileReaderUtils.List_List_intRead(file);
            return true;
        }
    }
}
