/*
 * Describes one int-keyed surface row with group, pass, barrier and prefab settings, and creates
 * the dictionary that reads every row through Read.
 */
using Common;
using UnityEngine;

namespace ConfigData
{
	public class secretscentsurfaceconfig : RawData<int>
	{
		public int groupid;
		public bool allowPass;
		public bool maxsurface;
		public int barrier;
		public int prefabType;
		public int hide;
		public string jsonData;
		/// <summary>
		/// A null or empty fileurl uses the built-in path.
		/// </summary>
		public static RawDataIntDictionary<secretscentsurfaceconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<secretscentsurfaceconfig>("config/rawdata/secretscentsurfaceconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<secretscentsurfaceconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Eight: id plus the seven fields Read takes.
		/// </summary>
		public static int MAXKEY
		{
			get { return 8; }
		}

		public static int SPLITTER
		{
			get { return 1; }
		}

		public static string CRC
		{
			get { return "9e3a21078a86930cd11f79cc2a950572"; }
		}

		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			groupid = RawFileReaderUtils.intRead(file);
			// Two bool columns come next, then three ints; the reader calls must keep this type
			// sequence to stay aligned with the file.
			allowPass = RawFileReaderUtils.boolRead(file);
			maxsurface = RawFileReaderUtils.boolRead(file);
			barrier = RawFileReaderUtils.intRead(file);
			prefabType = RawFileReaderUtils.intRead(file);
			hide = RawFileReaderUtils.intRead(file);
			jsonData = RawFileReaderUtils.stringRead(file);
			return true;
		}


	};
}
