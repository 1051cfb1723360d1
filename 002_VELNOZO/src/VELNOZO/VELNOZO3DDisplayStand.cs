/*
 * Holds loaded 3D models and keeps itself at a point in front of the GUI 3D camera that lines up
 * with a 2D RectTransform, so the models appear over that UI element. Before LateUpdate starts
 * snapping each frame, Initialize must supply the camera, and Initialize or SetTarget must supply
 * the target's root canvas. Each loaded prefab is cloned under this transform, given the current
 * layer by Apply, kept in m_loadedGameObject and passed to the caller's callback.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Common;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using System.Collections.Generic;

namespace VELNOZO
{
	public class VELNOZO3DDisplayStand : AssetMultiGameObjectRefLoaderMono
	{
		public float m_distanceZ = 20f;
		public RectTransform m_gui2DRoot;
		public int m_depthOffset;
		public bool m_tracing;
		public Transform modelRoot
		{
			get { return _modelRoot; }
		}
		public Transform _modelRoot;

		protected Camera m_gui3DCamera;
		protected Canvas m_gui3DCanvas;
		protected Transform m_thisTransform;
		protected LoadAssetMultiCallback<GameObject> m_loadCallback;
		protected List<GameObject> m_loadedGameObject = new List<GameObject>();

		protected int m_usingLayer;

		protected override void Awake()
		{
			base.Awake();
			m_thisTransform = transform;
		}

		protected void LateUpdate()
		{
			SnapToTarget();
		}

		public Camera gui3DCamera
		{
			get { return m_gui3DCamera; }
		}

		public void Initialize(Camera camera)
		{
			m_gui3DCamera = camera;

			if(m_gui2DRoot != null)
			{
				// The root canvas is kept because its render mode decides how SnapToTarget maps
				// the target to the screen.
				m_gui3DCanvas = m_gui2DRoot.GetComponentInParent<Canvas>().rootCanvas;
			}
		}

		public virtual void Apply(GameObject newGO)
		{
			RendererUtils.SetRendererGroupLayer(newGO, m_usingLayer);
		}

		public virtual void Revert(GameObject newGO)
		{

		}

		public virtual void RevertAll()
		{
			for(int i = 0; i < m_loadedGameObject.Count; i++)
			{
				Revert(m_loadedGameObject[i]);
			}
		}

		public virtual void DestroyAllLoaded()
		{
			for(int i = 0; i < m_loadedGameObject.Count; i++)
			{
				Destroy(m_loadedGameObject[i].gameObject);
			}
			m_loadedGameObject.Clear();
			OnDespawn();
		}

		public void SetTarget(RectTransform target, int depthOffset)
		{
			m_gui2DRoot = target;
			m_gui3DCanvas = m_gui2DRoot.GetComponentInParent<Canvas>().rootCanvas;
			m_depthOffset = depthOffset;
			if(target.GetComponent<MonoEnableTracker>() == null)
			{
				target.gameObject.AddComponent<MonoEnableTracker>();
			}
			SnapToTarget();
		}

		public virtual void SetLayer(int layer)
		{
			m_usingLayer = layer;

			// A layer of -1 means none, and the camera then renders nothing. Objects already
			// loaded keep their old layer; only later Apply calls use the new one.
			if(layer == -1)
				m_gui3DCamera.cullingMask = 0;
		}

		public void SnapToTarget()
		{
			Vector3 vec;
			Vector3 target;
			if(m_gui3DCanvas.renderMode == RenderMode.ScreenSpaceOverlay)
			{
				// In overlay mode the RectTransform position is already in screen pixels, and
				// setting z to m_distanceZ makes ScreenToWorldPoint return the point that far in
				// front of the camera.
				vec = m_gui2DRoot.position;
				vec.z = m_distanceZ;
				target = m_gui3DCamera.ScreenToWorldPoint(vec);
                m_thisTransform.position = new Vector3(target.x, target.y, target.z);
            }
            else
			{
				Vector2 screenpos = RectTransformUtility.WorldToScreenPoint(m_gui3DCanvas.worldCamera, m_gui2DRoot.position);
				// Orthographic cameras unproject the screen point at depth 0 and then push it
				// m_distanceZ along the view direction. Perspective cameras place it m_distanceZ
				// along the ray through that pixel, for example 20 units from the ray origin.
				if(m_gui3DCamera.orthographic)
				{
					target = m_gui3DCamera.ScreenToWorldPoint(screenpos);
                    m_thisTransform.position = new Vector3(target.x, target.y, target.z) + m_gui3DCamera.transform.forward * m_distanceZ;
                }
                else
				{
					var ray = m_gui3DCamera.ScreenPointToRay(screenpos);
                    m_thisTransform.position = ray.origin + ray.direction * m_distanceZ;
                }
            }
        }

		public override void LoadGameObject(string assetbundleName, string assetName, int id, LoadAssetMultiCallback<GameObject> callback, bool syncLoad = true,
			int cache = 0, eABLoadPriority priority = eABLoadPriority.PreInstru)
		{
			// Only one callback is kept, so a later load replaces the callback that an earlier
			// pending load will report to.
			m_loadCallback = callback;
			m_assetRefHolder.LoadGameObject(assetbundleName, assetName, id, OnLoadGameObject, syncLoad ? true : false, cache, priority);
		}

		protected void OnLoadGameObject(int id, GameObject prefab)
		{
			var newGo = CloneUtility.CloneGameObject(prefab, m_thisTransform, false);
			Apply(newGo);
			m_loadedGameObject.Add(newGo);
			m_loadCallback.Invoke(id, newGo);        
        }
    }

}
//end namespace VELNOZO
