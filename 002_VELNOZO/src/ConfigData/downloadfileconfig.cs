/*
 * Holds one row of the download file table and turns the whole table into the file loader's list
 * of file infos. InitDownloadFileDict reads every row, converts its size and crc32 strings to
 * longs and hands the finished list to the loader in one call. It does nothing when the loader
 * instance is null or its file info dictionary is already initialized.
 */
using System.Collections.Generic;
using System;
using Common;
using UnityEngine;

namespace ConfigData
{
	public class downloadfileconfig : RawData<int>
	{
		public string filepath;
		public string size;
		public string crc32;
		public bool supportResume;
		public string jsonData;
		public static RawDataIntDictionary<downloadfileconfig> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<downloadfileconfig>("config/rawdata/downloadfileconfig", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<downloadfileconfig>(fileurl, MAXKEY, SPLITTER, CRC);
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
			get { return "032df22c1b9472dc2059bb3f8aaa8618"; }
		}

		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			filepath = RawFileReaderUtils.stringRead(file);
			size = RawFileReaderUtils.stringRead(file);
			crc32 = RawFileReaderUtils.stringRead(file);
			supportResume = RawFileReaderUtils.boolRead(file);
			jsonData = RawFileReaderUtils.stringRead(file);
			return true;
		}


		public static void InitDownloadFileDict()
		{
			if ( Common.SharedSingletonBehaviour<UpdateSystem.WWWFileLoader>.Instance == null)
				return;
			if (UpdateSystem.WWWFileLoader.Instance.IsInitFileInfoDict())
				return;

			
			List<UpdateSystem.WWWFileLoader.FileInfo> info = new List<UpdateSystem.WWWFileLoader.FileInfo>();
			if (UpdateSystem.UpdateDefines.UpdateLog)
				UnityEngine.Debug.Log("init InitDict");

			foreach (var item in CreateRawDataIntDictionary().GetData())
			{
				downloadfileconfig config = item.Value;
				// Convert.ToInt64 turns "2048" into 2048 and a null string into 0, but throws on
				// text that is not a whole number; nothing here catches that, so InitFileInfoDict
				// is then never reached.
				UpdateSystem.WWWFileLoader.FileInfo fileInfo = new UpdateSystem.WWWFileLoader.FileInfo
				{
					filePath = config.filepath,
					fileSize = Convert.ToInt64(config.size),
					fileCrc = Convert.ToInt64(config.crc32),
					supportResume = config.supportResume
				};
				info.Add(fileInfo);
			}
			
			// Called only after every row has been converted, so the loader receives the complete
			// list at once.
			UpdateSystem.WWWFileLoader.Instance.InitFileInfoDict(info);

		}

	};
}
