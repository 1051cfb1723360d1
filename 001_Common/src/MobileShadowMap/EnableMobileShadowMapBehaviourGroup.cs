using UnityEngine;

namespace MobileShadowMap
{
	/// <summary>
	/// Awake adds an EnableMobileShadowMapBehaviour to each item's target, copying its delay,
	/// anchor and mask. Every target must be set.
	/// </summary>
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
				var eMSM = item.target.gameObject.AddComponent<EnableMobileShadowMapBehaviour>();
				eMSM.m_Delay = item.delay;
				eMSM.m_ShadowAnchor = item.shadowAnchor;
				eMSM.m_LayerMask = item.layerMask;
			}
		}
	}
}
