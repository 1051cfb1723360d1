/*
 * Runs one map's lifetime. Init creates a root object and an inactive cache root, sets a
 * horizontal ground plane at the map position, prepares the island pool and starts an async load
 * of the map's scene bundle. When the bundle loads, the XJScene is instantiated under the root and
 * initialized, and the Lua ON_MAP_LOAD_FINISH handler is called either way. Before that, height
 * queries return the default height, a fog lock list is held for later, and fog state and
 * selection calls are dropped. LeaveMap tears it all down.
 */
using System;
using UnityEngine;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;

namespace XianJie
{
	[System.Serializable]
	public class XJSceneManager
	{
		public int MapID
		{
			get { return m_mapID; }
		}

		public XJScene XJScene
		{
			get { return m_XJScene; }
		}

		protected int m_mapID = 0;
		protected Plane m_plane;
		private Transform m_Root;
		private Transform m_CacheRoot;
		protected XJScene m_XJScene;
		protected IAssetRef m_XJSceneRef;
		private int[] m_fogLockList;

		private bool isChangeScene;
		private bool m_isActive;
		private float defaultHeight;
		
		public void Init(XJSetting setting, bool ischange)
		{
			isChangeScene = ischange;
			m_mapID = setting.mapID;
			
			Vector3 mapPos = setting.mapPos;
			// The plane faces up through the map position and is what RayPlane casts against. Its
			// y value is also the default height for every height query.
			m_plane = new Plane(Vector3.up, mapPos);
			defaultHeight = mapPos.y;
		
			// The roots are reused if Init runs again without LeaveMap.
			if (m_Root == null)
			{
				GameObject go = new GameObject(string.Format("XJSceneRoot_{0}", m_mapID));
				m_Root = go.transform;
			}
			m_isActive = true;
			m_Root.gameObject.SetActive(m_isActive);

			if (m_CacheRoot == null)
			{
				GameObject go = new GameObject(string.Format("XJCacheRoot_{0}", m_mapID));
				// The cache root is inactive, so pooled objects parked under it are hidden.
				go.SetActive(false);
				m_CacheRoot = go.transform;
			}

			m_IslandPoolMgr.Init(m_Root, m_CacheRoot);

			LoadScene(ischange);
		}

		public void ActiveScene(bool flag)
		{
			m_isActive = flag;
			m_Root.gameObject.SetActive(m_isActive);
		}
		
		private void Finish()
		{
			m_IslandPoolMgr.Finish();
			
			if (m_XJScene != null)
			{
				m_XJScene.Finish();
				m_XJScene = null;
			}
		
			if (m_Root != null)
			{
				GameObject.Destroy(m_Root.gameObject);
				m_Root = null;
			}

			if (m_CacheRoot != null)
			{
				GameObject.Destroy(m_CacheRoot.gameObject);
				m_CacheRoot = null;
			}

			m_fogLockList = null;
		}
		
		public void EnterMap(bool ischange)
		{
		}

		private void LoadScene(bool ischange)
		{
			// For map id 3 the bundle name is "xianjie/scene_3.ab".
			AssetLoader.LoadAssetAsGameObject(null, string.Format("xianjie/scene_{0}.ab", m_mapID), null, true, 0, OnSceneLoaded, null, eABLoadPriority.High);
		}

		private void OnSceneLoaded(object[] args, GameObject sp, IAssetRef assetRef)
		{
			if(sp != null)
			{
				GameObject island = GameObject.Instantiate<GameObject>(sp);
				m_XJScene = island.GetComponent<XJScene>();
				island.transform.SetParent(m_Root);
				island.name = string.Format("xjScene_{0}", m_mapID);

				// The roots are passed down so the scene's fog and islands are parented under this
				// map's root.
				m_XJScene.Init(m_Root, m_CacheRoot, defaultHeight);


				if (m_fogLockList != null)
				{
					m_XJScene.InitFogLockList(m_fogLockList);
					m_fogLockList = null;
				}
			}
			
			// The Lua handler runs even when the load gave no object, with the change flag given
			// to Init.
			var onMapLoad_ = XianJieSystem.Instance.TryGetLuaFunction();
			onMapLoad_?.Call<string, bool>("ON_MAP_LOAD_FINISH", isChangeScene);
		}

		protected XJIslandPoolManager m_IslandPoolMgr = new XJIslandPoolManager();

		public void LoadIsland(string abName, Action<XJIslandPool> loadFinish)
		{
			m_IslandPoolMgr.LoadIsland(abName, loadFinish);
		}

		public void LeaveMap(bool ischange)
		{
			// The map id is reset first, and Finish then destroys both roots, so the next Init
			// creates new ones.
			m_mapID = 0;
			Finish();
		}

		public bool RayPlane(Ray ray, out float distance)
		{
			return m_plane.Raycast(ray, out distance);
		}

		public float GetHeight(int x, int y)
		{
			if (m_XJScene != null)
			{
				return m_XJScene.GetHeight(x, y);
			}

			return defaultHeight;
		}

		public void InitFogLockList(int[] lockList = null)
		{
			if (m_XJScene != null)
			{
				m_XJScene.InitFogLockList(lockList);
			}
			else
			{
				m_fogLockList = lockList;
			}
		}

		/// <summary>
		/// An int state comes in and is cast to FogBlockState for the scene.
		/// </summary>
		public void SetFogState(int[] indexs, int state, float time = 0, Action action = null)
		{
			if (m_XJScene != null)
			{
				m_XJScene.SetFogState(indexs, (FogBlockState)state, time, action);
			}
		}
	
		public void SelectBlocks(int[] indexs, float speed, Color selectColor)
		{
			if (m_XJScene != null)
			{
				m_XJScene.SelectBlocks(indexs, speed, selectColor);
			}
		}
	}
}
