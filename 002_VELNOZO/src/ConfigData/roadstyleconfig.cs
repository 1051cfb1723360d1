/*
 * Describes one int-keyed road style row and creates the dictionary that reads all rows, each
 * filled by Read.
 */
using Common;
using UnityEngine;

namespace ConfigData
{
	public class roadstyleconfig : RawData<int>
	{
		public int tile;
		public int func;
		public string exData;
		/// <summary>
		/// An empty or null fileurl uses the built-in path.
		/// </summary>
		public static RawDataIntDictionary<roadstyleconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<roadstyleconfig>("config/rawdata/roadstyleconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<roadstyleconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Four: id, tile, func and exData.
		/// </summary>
		public static int MAXKEY
		{
			get { return 4; }
		}

		public static int SPLITTER
		{
			get { return 1; }
		}

		public static string CRC
		{
			get { return "c9335b243b4aefd7fba33c25af998bdf"; }
		}

		/// <summary>
		/// Reads in column order, ints before the trailing string, and always returns true.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			tile = RawFileReaderUtils.intRead(file);
			func = RawFileReaderUtils.intRead(file);
			exData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
