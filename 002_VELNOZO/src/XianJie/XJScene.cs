/*
 * Sets up one map scene. It parses a JSON scene config and a binary height grid, starts an async
 * load of the fog prefab, and creates the island entities through XianJieSystem. Init must run
 * before GetHeight gives real heights. Until the fog arrives, a fog lock list is held and applied
 * in OnFogLoaded, while fog state and selection calls are ignored. Finish releases the retained
 * fog asset.
 */
using System;
using UnityEngine;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;

namespace XianJie
{
	public class XJScene : MonoBehaviour
	{
		private XJWarFogMask m_WarFogMask;
		private IAssetRef m_FogAssetRef;
		private int[] m_fogLockList;

		public TextAsset sceneCfg;
		public TextAsset mapHeightInfo;
		
		protected XJSceneConfig	m_XJSceneConfig;
		protected Transform m_Root;
		protected Transform m_CacheRoot;

		protected int m_WidthNum;
		protected int m_HeightNum;

		protected float m_MaxHeight;
		protected float m_MinHeight;
		protected float defaultHeight;

		protected GridData[][] m_MapHeightInfo;

		public void Init(Transform root, Transform cacacheRoot, float defaultHeight_)
		{
			m_Root = root;
			m_CacheRoot = cacacheRoot;
			defaultHeight = defaultHeight_;

			m_XJSceneConfig = JsonUtility.FromJson(sceneCfg.text, typeof(XJSceneConfig)) as XJSceneConfig;
			m_XJSceneConfig.Init();
			
			ReadHeightInfo();
			LoadFog();
			InitIsland();
		}

		static readonly float s_HeightPrecision = 0.01f;
		static readonly int s_HeightInfoVersion = 1;
		
		/// <summary>
		/// The stream holds a version int, the grid width, the grid height and two more ints. Then
		/// comes one byte per cell, row by row, and a short height only for island cells. After the
		/// grid come the max and min heights. A missing asset or a version mismatch sets both
		/// counts to -1, so GetHeight falls back to the default height.
		/// </summary>
		public void ReadHeightInfo()
		{
			if (mapHeightInfo == null)
			{
				m_WidthNum = -1;
				m_HeightNum = -1;
				return;
			}
			
			ConfigData.RawFile raw = new ConfigData.RawFile();
			raw.ReadFromBytes(mapHeightInfo.bytes);

			int version = raw.ReadInt();

			if (version != s_HeightInfoVersion)
			{
				m_WidthNum = -1;
				m_HeightNum = -1;
				return;
			}
			
			m_WidthNum = raw.ReadInt();
			m_HeightNum = raw.ReadInt();
			
			int localWidthNum = raw.ReadInt();
			int localHeightNum = raw.ReadInt();
			
			m_MapHeightInfo = new GridData[m_HeightNum][];
			for(int j = 0; j < m_HeightNum; j++)
			{
				GridData[] row = new GridData[m_WidthNum];
				m_MapHeightInfo[j] = row;
				
				for(int i = 0; i < m_WidthNum; i++)
				{
					GridData grid = new GridData();
					row[i] = grid;
					
					grid.prop = raw.ReadByte();
					// The height short exists only for island cells, so reading it for any other
					// cell would shift every field after it.
					if (grid.IsIsland())
					{
						grid.RealHeight = raw.ReadShort();
					}
				}
			}

			// Heights are stored in hundredths, so a stored 1234 becomes 12.34.
			m_MaxHeight = raw.ReadShort() * s_HeightPrecision;
			m_MinHeight = raw.ReadShort() * s_HeightPrecision;
		}

		public void Finish()
		{
			if (m_WarFogMask != null)
			{
				m_WarFogMask = null;
			}

			if (m_FogAssetRef != null)
			{
				m_FogAssetRef.Release();
				m_FogAssetRef = null;
			}

			m_fogLockList = null;
		}

		private void LoadFog()
		{
			// The load is asynchronous, and the fog mask exists only once OnFogLoaded runs.
			AssetLoader.LoadAssetAsGameObject(null, m_XJSceneConfig.xjFogABName, null, true, 0, OnFogLoaded, null, eABLoadPriority.High);
		}

		private void OnFogLoaded(object[] args, GameObject sp, IAssetRef assetRef)
		{
			if(sp != null)
			{
				m_FogAssetRef = assetRef;
				// The asset is retained here and released in Finish.
				m_FogAssetRef.Retain();
				
				GameObject island = GameObject.Instantiate<GameObject>(sp);
				m_WarFogMask = island.GetComponent<XJWarFogMask>();
				island.transform.SetParent(m_Root);
				island.name = "xjFog";

				// Applies a lock list that InitFogLockList stored before the prefab finished
				// loading.
				if (m_fogLockList != null)
				{
					m_WarFogMask.InitFogLockList(m_fogLockList);
					m_fogLockList = null;
				}
			}
		}

		private void InitIsland()
		{
			foreach (var info in m_XJSceneConfig.isLands)
			{
				// Each island's size in config units is scaled by GridSize to get its world size.
				XianJieSystem.Instance.CreateZSEntity(info, info.pos, info.scale, info.size * m_XJSceneConfig.GridSize, -2, false, true);
			}
			
			XianJieSystem.Instance.RefreshAOIEntity(false);
		}
		
		public void InitFogLockList(int[] lockList = null)
		{
			if (m_WarFogMask != null)
			{
				m_WarFogMask.InitFogLockList(lockList);
			}
			else
			{
				// Held until OnFogLoaded passes it to the newly made mask.
				m_fogLockList = lockList;
			}
		}

		public void SetFogState(int[] indexs, FogBlockState state, float time = 0, Action action = null)
		{
			if (m_WarFogMask != null)
			{
				m_WarFogMask.SetFogState(indexs, state, time, action);
			}
		}

		public void SelectBlocks(int[] indexs, float speed, Color selectColor)
		{
			if (m_WarFogMask != null)
			{
				m_WarFogMask.SelectBlocks(indexs, speed, selectColor);
			}
		}

		/// <summary>
		/// x indexes columns and y indexes rows. Inside the grid the result is the cell's height
		/// plus defaultHeight; outside it, or when the grid was not read (counts are -1), the
		/// result is defaultHeight.
		/// </summary>
		public float GetHeight(int x, int y)
		{
			if (x >= 0 && x < m_WidthNum && y >= 0 && y < m_HeightNum)
			{
				return m_MapHeightInfo[y][x].Height + defaultHeight;
			}
			
			return defaultHeight;
		}
	}
}
