/*
 * GameObject extension methods that forward renderer changes to RendererGroupBehaviour components.
 * The Group variants collect every such behaviour on the object and its children, inactive ones
 * included, into a pooled list, call each one, and then return the list to the pool. The other
 * variants act only on the behaviour found on the object itself.
 */
using System;

using UnityEngine;

public static class RendererUtils
{
    #region old version
    public static void SetRendererGroupLayer(this GameObject gameObject, int layer)
	{
		var rendererGroups = Pools.ListPool<RendererGroupBehaviour>.Get();
		// Nested behaviours each receive the call, so a renderer listed by both a parent and a
		// child group is set once per group that lists it.
		gameObject.GetComponentsInChildren(true, rendererGroups);
		
		for (int i = 0; i < rendererGroups.Count; i++)
			rendererGroups[i].SetRendererLayer(layer);

		Pools.ListPool<RendererGroupBehaviour>.Recycle(rendererGroups);
	}

	public static void SetRendererGroupEnable(this GameObject gameObject, bool flag)
	{
		var rendererGroups = Pools.ListPool<RendererGroupBehaviour>.Get();
		gameObject.GetComponentsInChildren(true, rendererGroups);

		for (int i = 0; i < rendererGroups.Count; i++)
			rendererGroups[i].SetRendererEnable(flag);

		Pools.ListPool<RendererGroupBehaviour>.Recycle(rendererGroups);
	}

    public static void SetRendererGroupProperty(this GameObject gameObject, Action<Renderer> onRendererFound)
	{
		var rendererGroups = Pools.ListPool<RendererGroupBehaviour>.Get();
		gameObject.GetComponentsInChildren(true, rendererGroups);

		for (int i = 0; i < rendererGroups.Count; i++)
			rendererGroups[i].SetRendererProperty(onRendererFound);

		Pools.ListPool<RendererGroupBehaviour>.Recycle(rendererGroups);
	}

    public static void SetRendererGroupPropertyBlock(this GameObject gameObject, MaterialPropertyBlock mpb)
	{
		var rendererGroups = Pools.ListPool<RendererGroupBehaviour>.Get();
		gameObject.GetComponentsInChildren(true, rendererGroups);

		for (int i = 0; i < rendererGroups.Count; i++)
			rendererGroups[i].SetRendererPropertyBlock(mpb);

		Pools.ListPool<RendererGroupBehaviour>.Recycle(rendererGroups);
	}


    public static void SetRendererLayer(this GameObject gameObject, int layer)
    {
        // Requires a RendererGroupBehaviour already on this object; InitRendererLayer is the
        // variant that adds one.
        var rendererGroup = gameObject.GetComponent<RendererGroupBehaviour>();
        rendererGroup.SetRendererLayer(layer);
    }

    public static void SetRendererEnable(this GameObject gameObject, bool flag)
    {
        var rendererGroup = gameObject.GetComponent<RendererGroupBehaviour>();
        rendererGroup.SetRendererEnable(flag);
    }

    public static void InitRendererLayer(this GameObject gameObject, int layer)
    {
        var rendererGroup = gameObject.GetComponent<RendererGroupBehaviour>();
        // Unity's bool test treats a missing component as false. A newly added behaviour caches
        // all renderers under the object before the layer is set. An existing one is used as it is
        // and logs an error if it was never cached.
        if (!rendererGroup)
        {
            rendererGroup = gameObject.AddComponent<RendererGroupBehaviour>();
            rendererGroup.CacheRenderers();
        }

        rendererGroup.SetRendererLayer(layer);
    }
    
    public static void SetRendererProperty(this GameObject gameObject, Action<Renderer> onRendererFound)
    {
        var rendererGroup = gameObject.GetComponent<RendererGroupBehaviour>();
        rendererGroup.SetRendererProperty(onRendererFound);
    }

    public static void SetRendererPropertyBlock(this GameObject gameObject, MaterialPropertyBlock mpb)
    {
        var rendererGroup = gameObject.GetComponent<RendererGroupBehaviour>();
        rendererGroup.SetRendererPropertyBlock(mpb);
    }
    #endregion old version
}
