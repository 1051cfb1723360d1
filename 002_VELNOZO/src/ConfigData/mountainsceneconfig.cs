/*
 * Describes one int-keyed mountain scene row naming a bundle, an asset and a position list, and
 * creates the dictionary that reads all rows through Read.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace ConfigData
{
	public class mountainsceneconfig : RawData<int>
	{
		public string abName;
		public string assetName;
		public List<float> pos;
		public string name;
		public static RawDataIntDictionary<mountainsceneconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<mountainsceneconfig>("config/rawdata/mountainsceneconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<mountainsceneconfig>(fileurl, MAXKEY, SPLITTER, CRC);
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
			get { return "6abfbb191a1231219737016f061e61fb"; }
		}

		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			abName = RawFileReaderUtils.stringRead(file);
			assetName = RawFileReaderUtils.stringRead(file);
			// pos is read as a float list sitting between two string columns, so its place in this
			// sequence matters.
			pos = RawFileReaderUtils.List_floatRead(file);
			name = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
