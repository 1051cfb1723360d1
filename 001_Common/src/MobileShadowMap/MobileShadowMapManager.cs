/*
 * Scene-wide access point that places and toggles the single MobileShadowMapBehaviour camera;
 * Instance is whichever manager ran Awake last. EnableShadowMap moves the camera object to the
 * anchor and sets its layer mask. With a positive delay it also keeps the object inactive until
 * ReactivateShadowMap runs through Invoke. DisableShadowMap cancels that pending call and
 * deactivates the object.
 */
using ApplicationSystem;
using UnityEngine;

namespace MobileShadowMap
{
	/// <summary>
	/// The camera shadow self-initiated shadow map will produce a large number of objects on the page, and the shadow of the camera itself is used instead
	/// </summary>
	public class MobileShadowMapManager : MonoBehaviour
	{
		private static MobileShadowMapManager s_Instance;
		public static MobileShadowMapManager Instance { get { return s_Instance; } }
		public MobileShadowMapBehaviour m_MobileShadowMapBehaviour;
		public bool m_EnabledMobileShadowMap;
		private GameObject m_MobileShadowMapBehaviourGameObject;
		private Transform m_MobileShadowMapBehaviourTransform;
		static bool m_IsApplicationQuit = false;

		void Awake()
		{
			s_Instance = this;

			if (m_MobileShadowMapBehaviour == null)
			{
				m_MobileShadowMapBehaviour = this.GetComponent<MobileShadowMapBehaviour>();
			}
			m_MobileShadowMapBehaviourGameObject = m_MobileShadowMapBehaviour.gameObject;
			m_MobileShadowMapBehaviourTransform = m_MobileShadowMapBehaviour.transform;
		}


		void OnApplicationQuit()
		{
			if (ApplicationStateController.quitState != "quit")
			{
				return;
			}
			m_IsApplicationQuit = true;
		}

		public void EnableShadowMap(Transform targetTransform, LayerMask layerMask, float delay)
		{
			// A delay of zero or less leaves the active state alone, so an object left inactive by
			// DisableShadowMap stays off.
			if (delay > 0)
			{
				m_MobileShadowMapBehaviourGameObject.SetActive(false);
				Invoke(nameof(ReactivateShadowMap), delay);
			}

			m_MobileShadowMapBehaviour.SetLayerMask(layerMask);
			m_MobileShadowMapBehaviour.transform.SetPositionAndRotation(targetTransform.position, targetTransform.rotation);
		}

		private void ReactivateShadowMap()
		{
			m_MobileShadowMapBehaviourGameObject.SetActive(true);
		}

		public void DisableShadowMap()
		{
			// Cancelling first stops a pending reactivation from switching the camera back on
			// after this call.
			CancelInvoke(nameof(ReactivateShadowMap));
			m_MobileShadowMapBehaviour.gameObject.SetActive(false);
		}
	}
}
