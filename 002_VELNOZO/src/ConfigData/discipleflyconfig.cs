/*
 * Describes one int-keyed row of disciple fly settings, mostly float and int lists, and creates
 * the dictionary that reads all rows through Read.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace ConfigData
{
	public class discipleflyconfig : RawData<int>
	{
		public List<float> fly_args;
		public List<float> ju_args;
		public List<float> jd_args;
		public List<int> ease_args;
		public string fly_layer;
		public string exData;
		/// <summary>
		/// Falls back to config/rawdata/discipleflyconfig when fileurl is null or empty.
		/// </summary>
		public static RawDataIntDictionary<discipleflyconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<discipleflyconfig>("config/rawdata/discipleflyconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<discipleflyconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Seven values per row: id plus the six fields below.
		/// </summary>
		public static int MAXKEY
		{
			get { return 7; }
		}

		public static int SPLITTER
		{
			get { return 1; }
		}

		public static string CRC
		{
			get { return "2909d8348615ec524a29007770a59a03"; }
		}

		/// <summary>
		/// Columns come off the file in this exact order: the list columns are read whole, then the
		/// two trailing strings. Always returns true.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			fly_args = RawFileReaderUtils.List_floatRead(file);
			ju_args = RawFileReaderUtils.List_floatRead(file);
			jd_args = RawFileReaderUtils.List_floatRead(file);
			ease_args = RawFileReaderUtils.List_intRead(file);
			fly_layer = RawFileReaderUtils.stringRead(file);
			exData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
