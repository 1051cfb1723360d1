using Common;
using UnityEngine;

namespace ConfigData
{
	/// <summary>
	/// Text table keyed by a string id rather than an int, so it uses RawDataDictionary instead of
	/// the int variant.
	/// </summary>
	public class lang : RawData<string>
	{
		public string cs_string;
		public static RawDataDictionary<string, lang> CreateRawDataDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataDictionary<string, lang>("config/rawdata/lang", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataDictionary<string, lang>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Two values per row: the string key and cs_string.
		/// </summary>
		public static int MAXKEY
		{
			get { return 2; }
		}

		public static int SPLITTER
		{
			get { return 1; }
		}

		public static string CRC
		{
			get { return "08695ed06e799c1b063149b027add93b"; }
		}

		/// <summary>
		/// The key is read as a string, so a numeric-looking key is still compared as text.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.stringRead(file);
			cs_string = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
