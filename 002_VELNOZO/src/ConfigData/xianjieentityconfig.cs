/*
 * Describes one int-keyed entity row linking an instantiateID with poolNum and sortOrder values,
 * and creates the dictionary that reads all rows through Read.
 */
using Common;
using UnityEngine;

namespace ConfigData
{
	public class xianjieentityconfig : RawData<int>
	{
		public int instantiateID;
		public int poolNum;
		public int sortOrder;
		public string exData;
		public static RawDataIntDictionary<xianjieentityconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<xianjieentityconfig>("config/rawdata/xianjieentityconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<xianjieentityconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Five: id plus the four fields Read takes.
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
			get { return "76089b391f290bc5257ebee0d624f57f"; }
		}

		/// <summary>
		/// Four int columns come before exData; the reads follow that order and always return true.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			instantiateID = RawFileReaderUtils.intRead(file);
			poolNum = RawFileReaderUtils.intRead(file);
			sortOrder = RawFileReaderUtils.intRead(file);
			exData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
