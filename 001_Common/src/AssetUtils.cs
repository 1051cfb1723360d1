/*
 * Stamps the last asset IO and the last instantiation in realtime seconds and reports how long ago
 * each happened. lastPerformanceHit measures from whichever stamp is more recent.
 */
using Object = UnityEngine.Object;
using UnityEngine;


	public static class AssetUtils
	{
		private static float s_LastIOHit;
		private static float s_LastInstantiateHit;

		public static void MarkIO()
		{
			s_LastIOHit = Time.realtimeSinceStartup;
		}

		public static void MarkInstantiate()
		{
			s_LastInstantiateHit = Time.realtimeSinceStartup;
		}

		public static float lastPerformanceHit
		{
			get
			{
				// Before either mark is set, both stamps are 0, so this returns the full time
				// since startup.
				return Time.realtimeSinceStartup - Mathf.Max(s_LastIOHit, s_LastInstantiateHit);
			}
		}

		public static float lastIOHit
		{
			get
			{
				return Time.realtimeSinceStartup - s_LastIOHit;
			}
		}

		public static float lastInstantiateHit
		{
			get
			{
				return Time.realtimeSinceStartup - s_LastInstantiateHit;
			}
		}
	}
