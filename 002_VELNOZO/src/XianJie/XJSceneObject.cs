/*
 * Treats its children as LOD levels, listed in reverse child order. SetLOD(n) activates list
 * entries from index n onward, so with 3 children SetLOD(1) shows child 1 and child 0.
 */
using System.Collections.Generic;
using UnityEngine;

namespace XianJie
{
	public class XJSceneObject : MonoBehaviour
	{
		private void Awake()
		{
			lods.Clear();

			for (int i = transform.childCount - 1; i >= 0; i--)
			{
				lods.Add(transform.GetChild(i).gameObject);
			}

			m_CurLOD = -1;
		}

		private void Start()
		{
			
		}

		protected List<GameObject> lods = new List<GameObject>();

		int m_CurLOD = 3;

		public void SetLOD(int lod)
		{
			if (m_CurLOD != lod)
			{
				for (int i = 0; i < lods.Count; i++)
				{
					lods[i].gameObject.SetActive(i >= lod);
				}
				m_CurLOD = lod;
			}
		}
	}
}
