/*
 * Keyed table of foot effect entries, each holding an effect ID and a signed offset from the sole.
 * GetConfig returns the matching entry, or null for an ID with no entry.
 */
namespace ConfigData
{
	
	using System.Collections.Generic;
	using UnityEngine;

	using Newtonsoft.Json;


	[System.Serializable]
	public class FootEffectInfo
	{
		[SerializeField] public int effectID;

        /// <summary>
        /// 相对脚底板 + / -
        /// </summary>
        [SerializeField]
        public float delta;
		
	}


	public class FootEffectConfig
	{
		
		/// <summary>
		/// Starts empty rather than null, so GetConfig can be called before any data is filled in.
		/// </summary>
		[SerializeField]
        public Dictionary<int,FootEffectInfo> data = new Dictionary<int, FootEffectInfo>();
		
		public  FootEffectInfo GetConfig(int ID)
		{
			FootEffectInfo item;
			if(data.TryGetValue(ID, out item))
			{
				return item;
			}
			return null;
		}
	}
	
}
