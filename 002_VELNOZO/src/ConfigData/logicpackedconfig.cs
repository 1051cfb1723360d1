/*
 * Holds rows that tie a pack id to a list of group ids, and InitPackInfo folds all rows into
 * per-pack group maps handed to the update manager. Rows sharing a packId merge into one PackInfo.
 * Any exception while reading or folding is logged, and the maps built up to that point are still
 * passed to SetPackInfo.
 */
using System.Collections.Generic;
using System;
using Common;
using UnityEngine;

namespace ConfigData
{
	public class logicpackedconfig : RawData<int>
	{
		public int packId;
		public List<int> groupArray;
		public string json;
		public static RawDataIntDictionary<logicpackedconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<logicpackedconfig>("config/rawdata/logicpackedconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<logicpackedconfig>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Four: id, packId, groupArray and json.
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
			get { return "ce39557465eea56245241bf3158fc688"; }
		}

		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			packId = RawFileReaderUtils.intRead(file);
			groupArray = RawFileReaderUtils.List_intRead(file);
			json = RawFileReaderUtils.stringRead(file);
			return true;
		}



        public  static void InitPackInfo()
        {
			Dictionary<int, UpdateSystem.UpdateManager.PackInfo> packInfo = new Dictionary<int, UpdateSystem.UpdateManager.PackInfo>();
			// Nothing in this method adds to this map, so the lookups below find no entry and each
			// group gets a fresh GroupInfo.
			Dictionary<int, UpdateSystem.UpdateManager.PackInfo.GroupInfo> groupInfo = new Dictionary<int, UpdateSystem.UpdateManager.PackInfo.GroupInfo>();
			
            try
            {

				if (UpdateSystem.UpdateDefines.UpdateLog)
					UnityEngine.Debug.Log("init InitPackInfo");
				var configer = CreateRawDataIntDictionary();
                foreach (var item in configer.GetData())
                {
					logicpackedconfig config = item.Value;

					UpdateSystem.UpdateManager.PackInfo pack;
					// A packId seen before reuses its PackInfo; for example rows (pack 3, groups
					// [1,2]) and (pack 3, groups [2,5]) leave pack 3 with groups 1, 2 and 5.
					if (!packInfo.TryGetValue(config.packId, out pack))
					{
						pack = new UpdateSystem.UpdateManager.PackInfo();
						pack.groupInfo = new Dictionary<int, UpdateSystem.UpdateManager.PackInfo.GroupInfo>();
					}
					// A null groupArray throws here; the catch logs it and the remaining rows are
					// skipped.
					int count = config.groupArray.Count;
					for (int I = 0; I < count; I++)
					{
						int group = config.groupArray[I];
						UpdateSystem.UpdateManager.PackInfo.GroupInfo info;
						if (groupInfo.TryGetValue(group, out info))
						{
							pack.groupInfo.Add(group, info);
						}
						else
						{
							if (UpdateSystem.UpdateDefines.UpdateLog)
								UnityEngine.Debug.LogFormat("Can't find group {0} from m_groupListSize! ", group);
							info = new UpdateSystem.UpdateManager.PackInfo.GroupInfo();
						}
						// The indexer, unlike Add, overwrites a group id that repeats within a
						// pack instead of throwing.
						pack.groupInfo[group] = info;
					}

					packInfo[config.packId] = pack;

                }

            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }

			UpdateSystem.UpdateManager.Instance.SetPackInfo(groupInfo, packInfo);

        }





	};
}
