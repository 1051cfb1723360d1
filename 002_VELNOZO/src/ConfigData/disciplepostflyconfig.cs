/*
 * Describes one int-keyed row of disciple post-fly mount settings and creates the dictionary that
 * reads all rows, each filled by Read in column order.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace ConfigData
{
	public class disciplepostflyconfig : RawData<int>
	{
		public int mount_body;
		public List<int> mount_slots;
		public string mount_hp;
		public float scale;
		public List<float> offset;
		public int anim_id;
		public float speed;
		public string exData;
		/// <summary>
		/// Uses the default rawdata path unless a non-empty fileurl is given.
		/// </summary>
		public static RawDataIntDictionary<disciplepostflyconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<disciplepostflyconfig>("config/rawdata/disciplepostflyconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<disciplepostflyconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Nine: id plus the eight fields Read takes.
		/// </summary>
		public static int MAXKEY
		{
			get { return 9; }
		}

		public static int SPLITTER
		{
			get { return 1; }
		}

		public static string CRC
		{
			get { return "2a495958c2161780117f21fe47696a36"; }
		}

		/// <summary>
		/// Ints, lists, strings and floats are interleaved, so each reader call must line up with
		/// its column type; swapping two calls misreads every later column.
		/// </summary>
		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			mount_body = RawFileReaderUtils.intRead(file);
			mount_slots = RawFileReaderUtils.List_intRead(file);
			mount_hp = RawFileReaderUtils.stringRead(file);
			scale = RawFileReaderUtils.floatRead(file);
			offset = RawFileReaderUtils.List_floatRead(file);
			anim_id = RawFileReaderUtils.intRead(file);
			speed = RawFileReaderUtils.floatRead(file);
			exData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
