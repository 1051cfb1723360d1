/*
 * Owns a GUI 3D camera and its display stands. Awake hands the camera to every stand and takes a
 * chunk from VELNOZO3DShowCaseManager for its local position, and OnDestroy gives the chunk back.
 * With m_changeLayer set, OnEnable claims a render layer from the static usable list that no other
 * showcase holds, and OnDisable and OnDestroy return it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Common;
using System.Linq;
using AssetBundleSystem;
using AssetBundleSystem.Loader;

namespace VELNOZO
{
	public class VELNOZO3DShowCase : MonoBehaviour
	{
		internal static int[] s_usable_layers = new int[] { };
		/// <summary>
		/// Static and shared by every showcase, so two enabled showcases never hold the same layer.
		/// </summary>
		public static HashSet<int> s_using_layers = new HashSet<int>();

		public bool m_tracing;
		public bool m_syncLoad = true;
		public eABLoadPriority m_priority = eABLoadPriority.PreInstru;
		public Camera gui3DCamera
		{
			get { return m_gui3DCamera; }
		}
		public Camera m_gui3DCamera;
		public List<VELNOZO3DDisplayStand> m_displayStand = new List<VELNOZO3DDisplayStand>();
		public int m_usedChunkIndex;
		public int m_usingLayer = -1;
		public bool m_changeLayer;

		public string m_CreatureMaterialKeyword = "ROLESHOW_FORCE_GOOD_QULITY";

		public void SetDisplayStand(int index, RectTransform target, int depthOffset)
		{
			m_displayStand[index].SetTarget(target, depthOffset);
		}

        public void LoadDisplayStand(int index, string assetBundleName, string assetName, int id, LoadAssetMultiCallback<GameObject> callback, bool unloadOld)
        {
			var stand = m_displayStand[index];
			// With unloadOld, earlier models are destroyed and the stand is respawned before the
			// new load.
			if(unloadOld)
			{
				stand.DestroyAllLoaded();
				stand.OnRespawn();
			}
			stand.LoadGameObject(assetBundleName, assetName, id, callback, m_syncLoad, 0, m_priority);
		}
		public void Apply(GameObject newGO)
		{
			m_displayStand[0].Apply(newGO);
		}

		public void SnapAll()
		{
			for(int i = 0; i < m_displayStand.Count; i++)
			{
				m_displayStand[i].SnapToTarget();
			}
			// Snaps again after the end of the frame and the next fixed-update step; this is
			// skipped when the component is inactive, because a coroutine can't start then.
			if(isActiveAndEnabled)
				StartCoroutine(SnapNextFrame());
		}

		private IEnumerator SnapNextFrame()
		{
			yield return Yielders.EndOfFrame;
			yield return Yielders.FixedUpdate;
			for(int i = 0; i < m_displayStand.Count; i++)
			{
				m_displayStand[i].SnapToTarget();
			}
		}

		protected void Awake()
		{
			for(int i = 0; i < m_displayStand.Count; i++)
			{
				m_displayStand[i].Initialize(m_gui3DCamera);
			}
			Vector3 pos = transform.localPosition;
			m_usedChunkIndex = VELNOZO3DShowCaseManager.Instance.GetChunk(out pos);
			transform.localPosition = pos;
			transform.localRotation = VELNOZO3DShowCaseManager.Instance.transform.localRotation;

		}

		protected void OnEnable()
		{
			if(m_changeLayer)
			{
			 
				// Any layer still held is released before picking again, so the pick is the first
				// usable layer not held by another showcase.
				if (m_usingLayer != -1)
                {
					s_using_layers.Remove(m_usingLayer);
				}

				m_usingLayer = -1;
				for (int i = 0; i < s_usable_layers.Length; i++)
				{
					if(!s_using_layers.Contains(s_usable_layers[i]))
					{
						m_usingLayer = s_usable_layers[i];
						s_using_layers.Add(m_usingLayer);
						break;
					}
				}

				// If no layer is free, m_usingLayer stays -1; C# masks shift counts to five bits,
				// so 1 << -1 equals 1 << 31.
				m_gui3DCamera.cullingMask = (1 << LayerMask.NameToLayer("UI")) | (1 << m_usingLayer);

				// Each stand was given this same camera in Awake, so SetLayer(-1) on any stand
				// sets the camera's mask to 0.
				for(int i = 0; i < m_displayStand.Count; i++)
				{
					m_displayStand[i].SetLayer(m_usingLayer);
				}
			}
			
        }

		protected void OnDisable()
		{
			if(m_changeLayer)
			{
				if(m_usingLayer != -1)
                {
					s_using_layers.Remove(m_usingLayer);
				}
				m_usingLayer = -1;				
				m_gui3DCamera.cullingMask = (1 << LayerMask.NameToLayer("UI"));
				// With at least one stand, SetLayer(-1) here sets the shared camera's mask to 0,
				// after the line above has set it to UI.
				for (int i = 0; i < m_displayStand.Count; i++)
				{
					m_displayStand[i].SetLayer(-1);
				}
			}
		}

		protected void OnDestroy()
		{
			if(m_usingLayer != -1)
			{
				s_using_layers.Remove(m_usingLayer);
			}

			if(VELNOZO3DShowCaseManager.Instance!=null)
			{ 
				VELNOZO3DShowCaseManager.Instance.ClearChunk(m_usedChunkIndex);
			}
		}
	}

}
//end namespace VELNOZO
