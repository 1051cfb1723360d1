/*
 * Awake attaches an EnableMobileShadowMapBehaviour to each target, copying that target's anchor,
 * layer mask and delay into it.
 */
using UnityEngine;

namespace MobileShadowMap
{
	public class EnableMobileShadowMapBehaviourGroup : MonoBehaviour
	{
		[System.Serializable]
		public struct EnableMobileShadowMapBehaviourGroupItem
		{
			public Transform target;
			public Transform shadowAnchor;
			public LayerMask layerMask;
			public float delay;
		}

		public EnableMobileShadowMapBehaviourGroupItem[] m_EnableMobileShadowMapBehaviourGroupItemArray;

		void Awake()
		{
			foreach (var item in m_EnableMobileShadowMapBehaviourGroupItemArray)
			{
				var targetObject = item.target.gameObject;
				bool wasActive = targetObject.activeSelf;
				// Deactivating first keeps the added component's OnEnable from running with unset
				// fields; reactivating then runs it with the copied values.
				if (wasActive)
					targetObject.SetActive(false);
				var eMSM = targetObject.AddComponent<EnableMobileShadowMapBehaviour>();
				eMSM.m_Delay = item.delay;
				eMSM.m_ShadowAnchor = item.shadowAnchor;
				eMSM.m_LayerMask = item.layerMask;
				if (wasActive)
					targetObject.SetActive(true);
			}
		}
	}
}
