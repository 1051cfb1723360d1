/*
 * Base for pooled renderable components that choose, per prefab, which child components are
 * tracked across pool despawn and respawn. InitializePoolEditor sets the flags in m_CacheBitFlag
 * from what the children contain. At pool creation, OnCreate hands the flags to a pooled
 * PooledRenderableCache and collects renderers. OnDespawn and OnRespawn then forward to that cache
 * and toggle renderers. OnCreate must run before the other lifecycle calls, and OnDestroy returns
 * both pooled helpers.
 */
using System.Text;
using PoolSystem;
using UnityEngine;

public abstract class PooledRenderableBehaviour :
	RendererGroupBehaviour,
	IPooledRuntimeComponent,
	Common.IValidateExternal
{
	public abstract void InitializeEditorOnly(bool flag);
	
	/// <summary>
	/// If this is still false at OnCreate, the saved flags are not used and every cache is turned
	/// on.
	/// </summary>
	[HideInInspector]
	[SerializeField]
	protected bool m_CacheFieldInitialized = false;

	/// <summary>
	/// Defaults to the four kinds that OnCreate reads; CacheTransform has no accessor here.
	/// </summary>
	[SerializeField] 
	[HideInInspector] 
	protected CacheBit m_CacheBitFlag = 
		CacheBit.CacheParticleSystem
		| CacheBit.CacheAnimator
		| CacheBit.CacheMonoBehaviour
		| CacheBit.CacheRenderer;
	
	[System.Flags]
	public enum CacheBit
	{
		CacheParticleSystem = 1 << 0,
		CacheAnimator = 1 << 1,
		CacheMonoBehaviour = 1 << 2,
		CacheRenderer = 1 << 3,
		CacheTransform = 1 << 4,
	}
	
	

    /// <summary>
    /// Taken from the pool in OnCreate and returned in OnDestroy; it is null before OnCreate.
    /// </summary>
    protected PooledRenderableCache m_PooledRenderableCache;
    
    /// <summary>
    /// Chooses how particle systems are paused: true toggles their GameObjects, while false stops
    /// and clears them and keeps the objects active.
    /// </summary>
    [HideInInspector] 
    [SerializeField] 
    protected bool m_ParticleSystemStopBehaviorSetActive = true;

	public bool cacheParticleSystem
	{
		// Each accessor reads or writes one bit and leaves the others untouched.
		get { return (m_CacheBitFlag & CacheBit.CacheParticleSystem) == CacheBit.CacheParticleSystem;}
		set
		{
			if (value) m_CacheBitFlag |= CacheBit.CacheParticleSystem;
			else m_CacheBitFlag &= ~CacheBit.CacheParticleSystem; 
		}
	}
	
	public bool cacheAnimator
	{
		get { return (m_CacheBitFlag & CacheBit.CacheAnimator) == CacheBit.CacheAnimator;}
		set
		{
			if (value) m_CacheBitFlag |= CacheBit.CacheAnimator;
			else m_CacheBitFlag &= ~CacheBit.CacheAnimator; 
		}
	}
	
	public bool cacheMonoBehaviour
	{
		get { return (m_CacheBitFlag & CacheBit.CacheMonoBehaviour) == CacheBit.CacheMonoBehaviour;}
		set
		{
			if (value) m_CacheBitFlag |= CacheBit.CacheMonoBehaviour;
			else m_CacheBitFlag &= ~CacheBit.CacheMonoBehaviour; 
		}
	}
	
	public bool cacheRenderer
	{
		get { return (m_CacheBitFlag & CacheBit.CacheRenderer) == CacheBit.CacheRenderer;}
		set
		{
			if (value) m_CacheBitFlag |= CacheBit.CacheRenderer;
			else m_CacheBitFlag &= ~CacheBit.CacheRenderer; 
		}
	}

	/// <summary>
	/// Subclasses return true to have each Animator replay its recorded layer-0 state from the
	/// start on respawn.
	/// </summary>
	[SerializeField]
    protected virtual bool playAnimatorWhenRespawn
    {
        get { return false; }
    }

	public virtual void OnValidateExternal(StringBuilder sb) { }

    protected override void Awake()
    {
        // unlike Awake when it comes to pool lifecycle.
        // using Awake will throw break the lifecycle when instantiate pool item at runtime.
        // use OnCreate instead.
    }
    
    protected void InitializePoolEditor()
    {
	    // The true argument includes inactive children, and the object's own components count too.
	    cacheParticleSystem = GetComponentsInChildren<ParticleSystem>(true).Length > 0;
	    cacheAnimator = GetComponentsInChildren<Animator>(true).Length > 0;
	    cacheRenderer = GetComponentsInChildren<Renderer>(true).Length > 0;
	    
	    var monoBehaviours = GetComponentsInChildren<MonoBehaviour>(true);
	    int monoBehaviourCount = 0;
	    foreach (var monoBehaviour in monoBehaviours)
	    {
	        // Pooled components are not counted, so a prefab whose only scripts are pooled ones
	        // skips MonoBehaviour caching.
	        if (monoBehaviour is PooledRenderableBehaviour || monoBehaviour is IPooledRuntimeComponent)
	            continue;
	        
	        else monoBehaviourCount++;
	    }

	    cacheMonoBehaviour = monoBehaviourCount > 0;
	}

	public virtual void OnCreate(PooledAsset input)
    {
	    if (!m_CacheFieldInitialized)
	    {
		    cacheParticleSystem = true;
		    cacheAnimator = true;
		    cacheMonoBehaviour = true;
		    cacheRenderer = true;
		    UnityEngine.Debug.LogWarningFormat(
			    "{0} m_CacheFieldInitialized == false fallback to safe mode : enabled all caches ", name
		    );
	    }
	    
		// The cache comes from a pool, so it may be a recycled instance whose lists OnRecycle has
		// already cleared.
		m_PooledRenderableCache = PooledRenderableCache.Create();
		m_PooledRenderableCache.OnCreate(
			gameObject:gameObject, 
			cacheParticleSystem:cacheParticleSystem,
			particleSystemStopBehaviorSetActive: m_ParticleSystemStopBehaviorSetActive,
			cacheAnimator:cacheAnimator,
			playAnimatorWhenRespawn:playAnimatorWhenRespawn,
			cacheMonoBehaviour:cacheMonoBehaviour);
		
		
		// Without renderer caching a group is still created, so rendererGroup is set either way
		// and OnDestroy has a group to recycle.
		if (cacheRenderer) CacheRenderers();
		else rendererGroup = RendererGroup.Create();
    }


    public virtual void OnDespawn()
    {
	    // Passes the same stop-behavior flag that OnCreate used, because the cache's stored
	    // per-particle values depend on it.
	    m_PooledRenderableCache.OnDespawn(m_ParticleSystemStopBehaviorSetActive);
	    SetRendererEnable(false);
    }

    public virtual void OnRespawn()
    {
	    m_PooledRenderableCache.OnRespawn(m_ParticleSystemStopBehaviorSetActive);
	    SetRendererEnable(true);
    }

    protected virtual void OnDestroy()
    {
        // Each helper goes back to its pool only if it was created, and the field is then nulled
        // so a second call does nothing.
        if (m_PooledRenderableCache != null)
        {
            PooledRenderableCache.Recycle(m_PooledRenderableCache);
            m_PooledRenderableCache = null;
        }

        if (rendererGroup != null)
        {
	        RendererGroup.Recycle(rendererGroup);
	        rendererGroup = null;
        }
    }

}
