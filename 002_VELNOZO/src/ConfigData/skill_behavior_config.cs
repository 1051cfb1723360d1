/*
 * Describes one int-keyed skill behavior row whose int and float parameters are lists of key/value
 * pairs, and creates the dictionary that reads all rows through Read.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace ConfigData
{
	/// <summary>
	/// One named float parameter; skill_behavior_config_intParam below is the int counterpart.
	/// </summary>
	public class skill_behavior_config_floatParam
	{
	 	public string key;
		public float value;
	};
	public class skill_behavior_config_intParam
	{
	 	public string key;
		public int value;
	};
	public class skill_behavior_config : RawData<int>
	{
		public string behavior;
		public int behaviorLayer;
		public List<skill_behavior_config_intParam> nParam;
		public List<skill_behavior_config_floatParam> fParam;
		public static RawDataIntDictionary<skill_behavior_config> CreateRawDataIntDictionary( string fileurl = null)
		{
			if (string.IsNullOrEmpty(fileurl))
			{
				return new RawDataIntDictionary<skill_behavior_config>("config/rawdata/skill_behavior_config", MAXKEY, SPLITTER, CRC);
			}
			return new RawDataIntDictionary<skill_behavior_config>(fileurl, MAXKEY, SPLITTER, CRC);
		}

		/// <summary>
		/// Five: id, behavior, behaviorLayer, nParam and fParam.
		/// </summary>
		public static int MAXKEY
		{
			get { return 5; }
		}

		public static int SPLITTER
		{
			get { return 1; }
		}

		public static string CRC
		{
			get { return "eea3835f9359453b5937b4d578bca010"; }
		}

		public override bool Read(RawFile file)
		{
			id = RawFileReaderUtils.intRead(file);
			behavior = RawFileReaderUtils.stringRead(file);
			behaviorLayer = RawFileReaderUtils.intRead(file);
			// The pair lists go through RawFileReader rather than RawFileReaderUtils, with one
			// reader per parameter type; nParam is read before fParam.
			nParam = RawFileReader.List_skill_behavior_config_intParamRead(file);
			fParam = RawFileReader.List_skill_behavior_config_floatParamRead(file);
			return true;
		}


	};
}
