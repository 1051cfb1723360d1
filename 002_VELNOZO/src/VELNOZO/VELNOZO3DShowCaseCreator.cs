/*
 * Clones the showcase prefab on Awake, keeps the clone across scene loads, and destroys it with
 * this creator. The clone goes under the manager with its local values kept, and target i is bound
 * to display stand i, so the showcase needs at least as many stands as m_target has entries.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Common;
using System.Collections.Generic;

namespace VELNOZO
{
	public class VELNOZO3DShowCaseCreator : MonoBehaviour
	{
		[SerializeField]
		public GameObject m_showCasePrefab;
		public List<RectTransform> m_target = new List<RectTransform>();
		public int m_depthOffset;
		protected GameObject m_showcaseGameObject;
		protected VELNOZO3DShowCase m_showcase;

        protected virtual void Awake()
        {
			m_showcaseGameObject = CloneUtility.CloneGameObject(m_showCasePrefab);
			DontDestroyOnLoad(m_showcaseGameObject);
            m_showcase = m_showcaseGameObject.GetComponent<VELNOZO3DShowCase>();
			m_showcaseGameObject.transform.SetParent(VELNOZO3DShowCaseManager.Instance.transform, false);
			for(int i = 0; i < m_target.Count; i++)
			{
				m_showcase.SetDisplayStand(i, m_target[i], m_depthOffset);
			}
		}

		protected virtual void OnDestroy()
		{
			GameObject.Destroy(m_showcaseGameObject);
		}
	}

}
//end namespace VELNOZO
