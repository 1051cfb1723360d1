/*
 * Row type for the component config table. Read decodes one record in a fixed binary order.
 * DoneRead then takes useSrcOffset from the embedded JSON string, since that value is not part of
 * the binary layout. CreateRawDataIntDictionary builds the keyed table from a default or given
 * path.
 */
namespace ConfigData
{
	using System.Collections.Generic;

	using UnityEngine;

	/// <summary>
	/// Marked Serializable with a public field, so that JsonUtility can fill it.
	/// </summary>
	[System.Serializable]
	public class CmpJsonData
	{
		public bool useSrcOffset;
	}

	public class dbcomponentcfg : RawData<int>
	{
		public bool useSrcOffset;
        public List<string> slots;
        public string spineAb;
        public string s_spineAb;
        public List<string> spineSkins;
        public string followSlot;
        public string cmpRootBone;
        public bool listenAnimEvent;
        public string jsonData;

		/// <summary>
		/// Without JSON, useSrcOffset keeps its default of false.
		/// </summary>
		public override void DoneRead()
		{
			if (!string.IsNullOrEmpty(jsonData))
			{
				var jsonConfig = JsonUtility.FromJson<CmpJsonData>(jsonData);
				useSrcOffset = jsonConfig.useSrcOffset;
			}
		}

		/// <summary>
		/// A null or empty fileurl uses the built-in path.
		/// </summary>
		public static RawDataIntDictionary<dbcomponentcfg> CreateRawDataIntDictionary(string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new ConfigData.RawDataIntDictionary<dbcomponentcfg>("config/rawdata/dbcomponentcfg", MAXKEY, SPLITTER, CRC);
			}
			return new ConfigData.RawDataIntDictionary<dbcomponentcfg>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// 9 equals the number of fields that Read consumes per record.
		/// </summary>
		public  static  int MAXKEY
		{
			get
			{
				return 9;
			}
		}

		public  static  int SPLITTER
		{
			get
			{
				return 1;
			}
		}

		public  static  string CRC
		{
			get
			{
				return "a19af2cdfa4f8448e147f784c381f127";
			}
		}

		/// <summary>
		/// The read order must match the stored columns. The method always returns true.
		/// </summary>
		public override bool Read(RawFile @file)
		{
			id	= @file.intRead();
			slots	= @file.List_stringRead();
			spineAb	= @file.stringRead();
			s_spineAb	= @file.stringRead();
			spineSkins	= @file.List_stringRead();
			followSlot	= @file.stringRead();
			cmpRootBone	= @file.stringRead();
			listenAnimEvent	= @file.boolRead();
			jsonData	= @file.stringRead();
			return true;
		}
	}
}
