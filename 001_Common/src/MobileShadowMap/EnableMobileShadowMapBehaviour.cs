/*
 * Keeps the shared shadow map on at this object's anchor and layers while this component is
 * enabled, and turns it off when it is disabled.
 */
using UnityEngine;

namespace MobileShadowMap
{
	public class EnableMobileShadowMapBehaviour : MonoBehaviour
	{
		public Transform m_ShadowAnchor;
		public LayerMask m_LayerMask;
		public float m_Delay;

		void OnEnable()
		{
			// Unity's bool conversion is false when no manager has run Awake or it was destroyed.
			if (!MobileShadowMapManager.Instance)
			{
				return;
			}

			MobileShadowMapManager.Instance.EnableShadowMap(m_ShadowAnchor, m_LayerMask, m_Delay);
		}

		void OnDisable()
		{
			if (!MobileShadowMapManager.Instance)
			{
				return;
			}

			MobileShadowMapManager.Instance.DisableShadowMap();
		}
	}

}
