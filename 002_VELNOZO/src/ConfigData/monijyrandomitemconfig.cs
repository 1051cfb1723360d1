/*
 * Describes one int-keyed random item row with a size list and a nested grid list, and creates the
 * dictionary that reads all rows through Read.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace ConfigData
{
	public class monijyrandomitemconfig : RawData<int>
	{
		public List<int> size;
		public List<List<int>> del_grids;
		public string exData;
		/// <summary>
		/// A null or empty fileurl picks the built-in rawdata path.
		/// </summary>
		public static RawDataIntDictionary<monijyrandomitemconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<monijyrandomitemconfig>("config/rawdata/monijyrandomitemconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<monijyrandomitemconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Four: id, size, del_grids and exData.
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
			get { return "2b146584951d8856275fd89231317c92"; }
		}

		public override bool Read(RawFile file)
		{
			// Values are read one after another in column order; always returns true.
			id = RawFileReaderUtils.intRead(file);
			size = RawFileReaderUtils.List_intRead(file);
			del_grids = RawFileReaderUtils.List_List_intRead(file);
			exData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
