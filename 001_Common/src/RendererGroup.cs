/*
 * Pooled holder for a list of Renderer components that applies layer, enable state, sorting layer,
 * property blocks and material keywords to each of them. The list comes from CacheRenderers, which
 * gathers every renderer under a GameObject, or from SetRenderers. The layer and enable setters
 * remember the last value, with -1 meaning unknown, so repeating the same value skips the loop.
 * When the static safeMode is on, iteration drops renderers that have been destroyed. OnRecycle
 * empties the group for reuse through ObjectRecyclablePool, and OnDestroy hands the list back to
 * ListPool.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public sealed class RendererGroup : Pools.IRecyclable
{
	public static RendererGroup Create()
	{
		return Pools.ObjectRecyclablePool<RendererGroup>.Get();
	}

	public static void Recycle(RendererGroup o)
	{
		Pools.ObjectRecyclablePool<RendererGroup>.Recycle(o);
	}

	private List<Renderer> m_Renderers;

	public static bool safeMode { get; set; }

	private string name;
		
	public List<Renderer> renderers
	{
		get { return m_Renderers; }
	}
	
	private bool m_HasInitialized;
	public void CacheRenderers(GameObject go)
	{
		if (!m_HasInitialized)
		{
			m_HasInitialized = true;
			m_Renderers = Pools.ListPool<Renderer>.Get();
			// The true argument includes renderers on inactive children, and the pooled list is
			// filled in place.
			go.GetComponentsInChildren(true, m_Renderers);
		}
		else
		{
			Debug.LogError("[RendererGroup.CacheRenderers] CacheRenderers already called");
		}
        
        name = go.name;
	}

	public void SetRenderers(Renderer[] rnd)
	{
		List<Renderer> list = Pools.ListPool<Renderer>.Get();
		list.AddRange(rnd);
		SetRenderers(list);
	}

	public void SetRenderers(List<Renderer> rnd)
	{
		// A new list may hold renderers in any state, so the cached values are reset and the next
		// layer or enable call is applied even if it repeats the old value.
		m_RendererEnableFlag = -1;
		m_RendererLayer = -1;

		m_Renderers = rnd;
	}

	private int m_RendererLayer = -1;
	private int m_RendererEnableFlag = -1;

	private void RemoveNullElementsFromRenderers(int errorCount)
	{
		for (int index = m_Renderers.Count - 1; index >= 0; index--)
		{
			if (!m_Renderers[index])
			{
				m_Renderers.RemoveAt(index);
			}
		}
	}
	
	private void OnRendererChangeLayerFlag(Renderer rnd)
	{
		rnd.gameObject.layer = m_RendererLayer;
	}

	public void SetRendererLayer(int layer)
	{
		if (layer == m_RendererLayer)
			return;
		m_RendererLayer = layer;
		SetRendererProperty_Impl(OnRendererChangeLayerFlag);
	}

	private void OnRendererChangeEnableFlag(Renderer rnd)
	{
		// The enable cache holds 1 for on, 0 for off and -1 before any call.
		rnd.enabled = m_RendererEnableFlag == 1;
	}
	public void SetRendererEnable(bool flag)
	{
		int iflag = flag ? 1 : 0;
		if (m_RendererEnableFlag == iflag)
			return;
		m_RendererEnableFlag = iflag;
		SetRendererProperty_Impl(OnRendererChangeEnableFlag);
	}

	private int m_SortingLayer = -1;
	void OnRendererChangeSortingLayerFlag(Renderer rnd)
	{
		rnd.sortingLayerID = m_SortingLayer;
	}
	public void SetSortingLayer(int sortingLayer)
	{
		// Sorting layer has no early return, so every call walks the whole list.
		m_SortingLayer = sortingLayer;
		
		SetRendererProperty_Impl(OnRendererChangeSortingLayerFlag);
	}
	public void SetRendererPropertyBlock(MaterialPropertyBlock mpb)
	{
		SetRendererProperty_Impl(rnd => rnd.SetPropertyBlock(mpb));
	}
	private void SetRendererProperty_Impl(Action<Renderer> onRendererFound)
	{
		if (safeMode)
		{
			// Walks backwards so RemoveAt does not shift entries not yet visited; Unity's bool
			// test is false for destroyed renderers.
			for (int i = m_Renderers.Count - 1; i >= 0; i--)
			{
				var rnd = m_Renderers[i];
				if (rnd)
					onRendererFound(rnd);
				else
					m_Renderers.RemoveAt(i);
			}
		}
		else
		{
			foreach (var rnd in m_Renderers)
				onRendererFound(rnd);
		}
	}

    public void SetRendererProperty(Action<Renderer> onRendererFound)
    {
	    SetRendererProperty_Impl(onRendererFound);
    }

	public void SetMaterialKeyword(string keyword, bool isEnable)
	{
		if (isEnable)
		{
			for (int i = 0; i < m_Renderers.Count; ++i)
			{
				// Renderer.materials returns this renderer's own material instances, so the
				// keyword is set per renderer rather than on shared materials.
				var mats = m_Renderers[i].materials;
				foreach (var mat in mats)
				{
					mat.EnableKeyword(keyword);
				}
			}
		}
		else
		{
			for (int i = 0; i < m_Renderers.Count; ++i)
			{
				var mats = m_Renderers[i].materials;
				foreach (var mat in mats)
				{
					mat.DisableKeyword(keyword);
				}
			}
		}
	}

	public void OnDestroy()
	{
		if (m_Renderers != null)
		{
			Pools.ListPool<Renderer>.Recycle(m_Renderers);
			m_Renderers = null;
		}
	}
	public void OnRecycle()
	{
		// The list itself is kept for the next use; only its contents and the cached values are
		// cleared.
		m_Renderers.Clear();

		m_HasInitialized = false;
		m_RendererLayer = -1;
		m_RendererEnableFlag = -1;
		name = null;
	}

	public void GetRenderers(List<Renderer> renderers)
	{
		renderers.AddRange(m_Renderers);
	}
}
