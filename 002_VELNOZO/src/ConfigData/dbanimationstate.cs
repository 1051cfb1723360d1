/*
 * Describes one int-keyed row of the dbanimationstate table and creates the dictionary that reads
 * its rows from the raw data file, filling each row through Read.
 */
using Common;
using UnityEngine;

namespace ConfigData
{
	public class dbanimationstate : RawData<int>
	{
		public string Name;
		public int RepeatCount;
		public int FadeTime;
		public int LeaveTo;
		public static RawDataIntDictionary<dbanimationstate> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<dbanimationstate>("config/rawdata/dbanimationstate", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<dbanimationstate>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Matches the five values Read takes per row: id plus four fields.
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
			get { return "b947982beeb355f6cc3025eb4456be08"; }
		}

		public override bool Read(RawFile file)
		{
			// Fields are read one after another, so this order must follow the file's column
			// order; Read never reports failure.
			id = RawFileReaderUtils.intRead(file);
			Name = RawFileReaderUtils.stringRead(file);
			RepeatCount = RawFileReaderUtils.intRead(file);
			FadeTime = RawFileReaderUtils.intRead(file);
			LeaveTo = RawFileReaderUtils.intRead(file);
			return true;
		}


	};
}
