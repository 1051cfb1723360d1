/*
 * Row type for the body config table. Read decodes one record's fields in a fixed binary order.
 * DoneRead then expands the embedded JSON string into simLightID and iconHead, which are not part
 * of the binary layout. CreateRawDataIntDictionary builds the keyed table from a default or given
 * path, together with the key count, splitter and checksum.
 */
namespace ConfigData
{
	using System.Collections.Generic;
	using UnityEngine;

	/// <summary>
	/// JsonUtility only fills public fields on a type marked Serializable, which is why this holder
	/// is shaped this way.
	/// </summary>
	[System.Serializable]
	public class DBBodyJsonData
    {
        public string simLightID;
        public string iconHead;
    }
	
	public class dbbodyconfig : RawData<int>
	{
		public string simLightID;
        public string iconHead;
        public string name;
        public bool noCmp;
        public string spineAb;
        public string s_spineAb;
        public bool overrideSpine;
        public List<string> spineSkins;
        public List<int> cmps;
        public List<float> shadow;
        public List<float> size;
        public List<float> headPos;
        public List<float> bottomPos;
        public List<float> statePos;
        public string jsonData;

		/// <summary>
		/// An empty or null jsonData leaves simLightID and iconHead unset.
		/// </summary>
		public override void DoneRead()
        {
            if (!string.IsNullOrEmpty(jsonData))
            {
                var jsonConfig = JsonUtility.FromJson<DBBodyJsonData>(jsonData);
                simLightID = jsonConfig.simLightID;
                iconHead = jsonConfig.iconHead;
            }
        }

		/// <summary>
		/// A null or empty fileurl falls back to the built-in path.
		/// </summary>
		public static RawDataIntDictionary<dbbodyconfig> CreateRawDataIntDictionary(string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new ConfigData.RawDataIntDictionary<dbbodyconfig>("config/rawdata/dbbodyconfig", MAXKEY, SPLITTER, CRC);
			}
			return new ConfigData.RawDataIntDictionary<dbbodyconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// 14 equals the number of fields that Read consumes per record.
		/// </summary>
		public  static  int MAXKEY
		{
			get
			{
				return 14;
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
				return "04d47ef90cac581385fddab8ab5d6068";
			}
		}

		/// <summary>
		/// The read order must match the stored column order. The method always returns true.
		/// </summary>
		public override bool Read(RawFile @file)
		{
			id	= @file.intRead();
			name	= @file.stringRead();
			noCmp	= @file.boolRead();
			spineAb	= @file.stringRead();
			s_spineAb	= @file.stringRead();
			overrideSpine	= @file.boolRead();
			spineSkins	= @file.List_stringRead();
			cmps	= @file.List_intRead();
			shadow	= @file.List_floatRead();
			size	= @file.List_floatRead();
			headPos	= @file.List_floatRead();
			bottomPos	= @file.List_floatRead();
			statePos	= @file.List_floatRead();
			jsonData	= @file.stringRead();
			return true;
		}

	}
}
