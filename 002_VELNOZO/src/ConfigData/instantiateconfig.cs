using Common;
using UnityEngine;

namespace ConfigData
{
	/// <summary>
	/// Row type naming an asset by abName and assetName, keyed by int id.
	/// </summary>
	public class instantiateconfig : RawData<int>
	{
		public string abName;
		public string assetName;
		public string exData;
		public static RawDataIntDictionary<instantiateconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<instantiateconfig>("config/rawdata/instantiateconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<instantiateconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Four values per row: id, abName, assetName, exData.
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
			get { return "9f2f6f2f4afafe5cb1ce0836a9fc4852"; }
		}

		/// <summary>
		/// Three strings follow the id in this fixed order.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			abName = RawFileReaderUtils.stringRead(file);
			assetName = RawFileReaderUtils.stringRead(file);
			exData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
