/*
 * MonoBehaviour that owns a RendererGroup for its GameObject and forwards renderer changes to it.
 * The enable state is remembered in its own field even before any group exists, and it is
 * reapplied whenever CacheRenderers or SetRenderers creates or refills the group. Layer changes
 * and GetRenderers log an error when there is no group, while the other setters return silently.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class RendererGroupBehaviour : MonoBehaviour
{
	private int m_RendererEnableFlag = -1;
	
	public RendererGroup rendererGroup { get; protected set; }
	
	public List<Renderer> renderers
	{
		get { return rendererGroup == null ? null : rendererGroup.renderers; }
	}

	protected virtual void Awake()
	{

	}

	public virtual void CacheRenderers()
	{
		if (rendererGroup != null)
		{
			Debug.LogError("[RendererGroup.CacheRenderers] CacheRenderers already called");
			return;
		}

		CacheRenderers_Impl();
	}

	private void CacheRenderers_Impl()
	{
		rendererGroup = RendererGroup.Create();
        rendererGroup.CacheRenderers(gameObject);

	    // Applies an enable state requested before caching, so a SetRendererEnable call made too
	    // early is not lost.
	    if (m_RendererEnableFlag != -1)
	    {
		    SetRendererEnableInternal(m_RendererEnableFlag == 1);
	    }
	}
	
	public virtual void SetRendererLayer(int layer)
	{
		if (rendererGroup == null)
		{
			Debug.LogErrorFormat("[RendererGroup.SetRendererLayer] CacheRenderers should be called before {0}", name);
			return;
		}

		rendererGroup.SetRendererLayer(layer);
	}

	public void SetRendererEnable(bool flag)
	{
		int iflag = flag ? 1 : 0;
		// Repeats are skipped here as well, and the value is stored even when no group exists yet.
		if (m_RendererEnableFlag == iflag)
			return;
		m_RendererEnableFlag = iflag;
		if (rendererGroup != null)
		{
			rendererGroup.SetRendererEnable(flag);
		}
	}
	
	protected void SetRendererEnableInternal(bool flag)
	{
		if (rendererGroup != null)
		{
			rendererGroup.SetRendererEnable(flag);
		}
	}

	protected void SetSortingLayer(int sortingLayerId)
	{
		if (rendererGroup != null)
		{
			rendererGroup.SetSortingLayer(sortingLayerId);
		}
	}

	public void SetRendererPropertyBlock(MaterialPropertyBlock mpb)
	{
		if (rendererGroup == null)
		{
			return;
		}

		rendererGroup.SetRendererPropertyBlock(mpb);
	}

    public void SetRendererProperty(Action<Renderer> onRendererFound)
    {
        if (rendererGroup == null)
        {
            return;
        }

        rendererGroup.SetRendererProperty(onRendererFound);
    }

	public void SetMaterialKeyword(string keyword, bool isEnable)
	{
		if (rendererGroup == null)
		{
			return;
		}

		rendererGroup.SetMaterialKeyword(keyword, isEnable);
	}

	public void SetRenderers(Renderer[] rnd)
	{
		// Creates the group on demand; unlike CacheRenderers, this can be called repeatedly and
		// replaces the list each time.
		if (rendererGroup == null)
			rendererGroup = RendererGroup.Create();

		rendererGroup.SetRenderers(rnd);

		// The group's caches were just reset, so the stored enable state is pushed again.
		if (m_RendererEnableFlag != -1)
		{
			SetRendererEnableInternal(m_RendererEnableFlag == 1);
		}
	}

	public virtual void GetRenderers(List<Renderer> renderers)
	{
		if (rendererGroup == null)
		{
			Debug.LogErrorFormat("[RendererGroup.GetRenderers] CacheRenderers should be called before {0}", name);
			return;
		}

		rendererGroup.GetRenderers(renderers);
	}
}
