/*
 * Describes one int-keyed building row, including a nested list of grids, and creates the
 * dictionary that reads every row through Read.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace ConfigData
{
	public class monijybuildconfig : RawData<int>
	{
		public List<int> buid_size;
		public List<int> buff_area;
		public List<int> benefit_type;
		public List<List<int>> del_grids;
		public int is_connect_road;
		public List<int> doorway;
		public int link_type;
		public int etype;
		public string exData;
		public static RawDataIntDictionary<monijybuildconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<monijybuildconfig>("config/rawdata/monijybuildconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<monijybuildconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Ten: id plus the nine fields Read takes.
		/// </summary>
		public static int MAXKEY
		{
			get { return 10; }
		}

		public static int SPLITTER
		{
			get { return 1; }
		}

		public static string CRC
		{
			get { return "403b71aa83978d434be2ae3d59cda3a4"; }
		}

		/// <summary>
		/// Reads columns strictly in file order and always returns true, so a row is never rejected
		/// here.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			buid_size = RawFileReaderUtils.List_intRead(file);
			buff_area = RawFileReaderUtils.List_intRead(file);
			benefit_type = RawFileReaderUtils.List_intRead(file);
			// The only column read as a nested list; its reader must match the file's nested
			// layout or every later column shifts.
			del_grids = RawFileReaderUtils.List_List_intRead(file);
			is_connect_road = RawFileReaderUtils.intRead(file);
			doorway = RawFileReaderUtils.List_intRead(file);
			link_type = RawFileReaderUtils.intRead(file);
			etype = RawFileReaderUtils.intRead(file);
			exData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
