/*
 * Describes one int-keyed decoration row and creates the dictionary that reads every row from the
 * raw data file, with Read filling each row.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace ConfigData
{
	public class decorationconfig : RawData<int>
	{
		public int model;
		public List<int> size;
		public float scale;
		public string layer;
		public bool obstruct;
		/// <summary>
		/// An empty or null fileurl uses the built-in rawdata path; any other value replaces it.
		/// </summary>
		public static RawDataIntDictionary<decorationconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<decorationconfig>("config/rawdata/decorationconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<decorationconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Six: id plus the five fields Read takes.
		/// </summary>
		public static int MAXKEY
		{
			get { return 6; }
		}

		public static int SPLITTER
		{
			get { return 1; }
		}

		public static string CRC
		{
			get { return "6a5ee056e982ceabd2c254444bbd335b"; }
		}

		public override bool Read(RawFile file)
		{
			// Values are read one after another, so reordering these lines would shift every later
			// column.
			id = RawFileReaderUtils.intRead(file);
			model = RawFileReaderUtils.intRead(file);
			size = RawFileReaderUtils.List_intRead(file);
			scale = RawFileReaderUtils.floatRead(file);
			layer = RawFileReaderUtils.stringRead(file);
			obstruct = RawFileReaderUtils.boolRead(file);
			return true;
		}


	};
}
