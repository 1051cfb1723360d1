/*
 * Describes one int-keyed row pairing defaultKey with replayKey, and creates the dictionary that
 * reads all rows through Read.
 */
using Common;
using UnityEngine;

namespace ConfigData
{
	public class uishaderreplayconfig : RawData<int>
	{
		public string defaultKey;
		public string replayKey;
		/// <summary>
		/// An empty or null fileurl uses the built-in path.
		/// </summary>
		public static RawDataIntDictionary<uishaderreplayconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<uishaderreplayconfig>("config/rawdata/uishaderreplayconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<uishaderreplayconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Three: id, defaultKey and replayKey.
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
			get { return "59e638de485d0b72673fa5a70d3139cc"; }
		}

		/// <summary>
		/// Reads id and then the two keys in column order; always returns true.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			defaultKey = RawFileReaderUtils.stringRead(file);
			replayKey = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
