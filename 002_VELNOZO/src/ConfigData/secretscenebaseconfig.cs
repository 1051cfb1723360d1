/*
 * Describes one int-keyed secret scene base row holding a move speed and a jsonData string, and
 * creates the dictionary that reads all rows.
 */
using Common;
using UnityEngine;

namespace ConfigData
{
	public class secretscenebaseconfig : RawData<int>
	{
		public float entity_move_speed;
		public string jsonData;
		public static RawDataIntDictionary<secretscenebaseconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<secretscenebaseconfig>("config/rawdata/secretscenebaseconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<secretscenebaseconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Three: id, entity_move_speed and jsonData.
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
			get { return "8962bb3e133081fb486dfabf7ed71091"; }
		}

		/// <summary>
		/// A float column sits between id and jsonData; reading in any other order misaligns the
		/// row. Always returns true.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			entity_move_speed = RawFileReaderUtils.floatRead(file);
			jsonData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
