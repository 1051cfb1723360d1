/*
 * Describes one int-keyed common sound row with a name, volume key, audio mode and json string,
 * and creates the dictionary that reads all rows.
 */
using Common;
using UnityEngine;

namespace ConfigData
{
	public class soundcommonconfig : RawData<int>
	{
		public string name;
		public string volumeKey;
		public int audioMode;
		public string json;
		/// <summary>
		/// A null or empty fileurl uses the built-in path.
		/// </summary>
		public static RawDataIntDictionary<soundcommonconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<soundcommonconfig>("config/rawdata/soundcommonconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<soundcommonconfig>(fileurl, MAXKEY, SPLITTER, CRC);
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
			get { return "230b3099c5991b51bf63e575b81e5e85"; }
		}

		/// <summary>
		/// Columns come off in this order, and Read always returns true.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			name = RawFileReaderUtils.stringRead(file);
			volumeKey = RawFileReaderUtils.stringRead(file);
			audioMode = RawFileReaderUtils.intRead(file);
			json = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
