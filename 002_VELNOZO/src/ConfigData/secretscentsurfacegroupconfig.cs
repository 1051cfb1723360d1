/*
 * Describes one int-keyed surface group row with a resource name and a jsonData string, and
 * creates the dictionary that reads all rows.
 */
using Common;
using UnityEngine;

namespace ConfigData
{
	public class secretscentsurfacegroupconfig : RawData<int>
	{
		public string resname;
		public string jsonData;
		/// <summary>
		/// Falls back to the built-in rawdata path when fileurl is null or empty.
		/// </summary>
		public static RawDataIntDictionary<secretscentsurfacegroupconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<secretscentsurfacegroupconfig>("config/rawdata/secretscentsurfacegroupconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<secretscentsurfacegroupconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Three: id, resname and jsonData.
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
			get { return "30dd50f97cbf0a567e43ebd903c1e9e5"; }
		}

		/// <summary>
		/// Reads id and then two strings in column order; always returns true.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			resname = RawFileReaderUtils.stringRead(file);
			jsonData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
