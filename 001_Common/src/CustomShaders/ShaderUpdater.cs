/*
 * Advances a scaled timer every frame, in edit mode too, and publishes it as the global
 * _MobileTime vector (time/20, time, 2×time, 3×time), wrapping after m_MaxTime seconds.
 */
using UnityEngine;
using Common;

namespace CustomShaders {
	[ExecuteInEditMode]
	public class ShaderUpdater: SharedSingletonBehaviour<ShaderUpdater>
	{
		public float m_MaxTime = 3600;
		public float m_TimeScale = 1;

		private const float oneOver20 = 1.0f / 20.0f;
		public float m_MobileTime;
		public int m_MobileTimeID;
		protected override void Awake()
		{
			base.Awake ();
			m_MobileTimeID = Shader.PropertyToID ("_MobileTime");
		}
	    void Update ()
	    {
			m_MobileTime += Time.deltaTime * m_TimeScale;
			if (m_MobileTime > m_MaxTime) {
				// Subtracting keeps the overshoot, so with a maximum of 3600 a time of 3600.02
				// wraps to 0.02 rather than 0.
				m_MobileTime -= m_MaxTime;
			}
			Shader.SetGlobalVector (m_MobileTimeID, new Vector4 (oneOver20 * m_MobileTime, m_MobileTime, 2 * m_MobileTime, 3 * m_MobileTime));
	    }
	}
}
