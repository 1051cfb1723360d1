/*
 * Records and restores the state of a pooled object's animators, particle systems and scripts, so
 * the object can be switched off on despawn and back on at respawn. OnCreate collects the
 * components and their initial state once, and OnDespawn and OnRespawn then work from those lists.
 * Both must receive the same stop-behavior flag that OnCreate got. Instances come from and return
 * to ObjectRecyclablePool, and OnRecycle empties every list for reuse.
 */
using System.Collections.Generic;
using UnityEngine;
using Pools;

public class PooledRenderableCache : IRecyclable
{
    /// <summary>
    /// Entry i belongs to particle system i and holds either activeSelf or playOnAwake, depending
    /// on the flag passed to OnCreate.
    /// </summary>
    protected List<bool> m_ParticleActiveFlags = new List<bool>();
    /// <summary>
    /// Filled only when playAnimatorWhenRespawn is true, with one layer-0 state hash per cached
    /// animator in the same order.
    /// </summary>
    protected List<int> m_AnimatorStateHashCache = new List<int>();

    protected List<MonoBehaviour> m_MonoBehaviourCache = new List<MonoBehaviour>();
    protected List<ParticleSystem> m_ParticleSystemCache = new List<ParticleSystem>();
    protected List<Animator> m_AnimatorCache = new List<Animator>();

    protected bool m_ParticleSystemStopBehaviorSetActive;
    
    public static PooledRenderableCache Create()
    {
        return ObjectRecyclablePool<PooledRenderableCache>.Get();
    }

    public static void Recycle(PooledRenderableCache o)
    {
        ObjectRecyclablePool<PooledRenderableCache>.Recycle(o);
    }

    public void OnRecycle()
    {
        m_ParticleActiveFlags.Clear();
        m_AnimatorStateHashCache.Clear();
        m_MonoBehaviourCache.Clear();
        m_ParticleSystemCache.Clear();
        m_AnimatorCache.Clear();
    }

    public void OnCreate(
	    GameObject gameObject, 
	    bool cacheParticleSystem, 
	    bool particleSystemStopBehaviorSetActive, 
	    bool cacheAnimator, 
	    bool playAnimatorWhenRespawn,
	    bool cacheMonoBehaviour)
    {
	    if (cacheParticleSystem)
	    {
		    // Inactive children are included, so particle objects that start hidden are recorded
		    // with activeSelf false and stay hidden after respawn.
		    gameObject.GetComponentsInChildren(true, m_ParticleSystemCache);
            
		    if (particleSystemStopBehaviorSetActive)
		    {
			    for (int i = 0; i < m_ParticleSystemCache.Count; i++)
			    {
				    m_ParticleActiveFlags.Add(m_ParticleSystemCache[i].gameObject.activeSelf);
			    }
		    }
		    else
		    {
			    for (int i = 0; i < m_ParticleSystemCache.Count; i++)
			    {
				    // In stop mode the playOnAwake setting is saved, because OnDespawn clears it
				    // and OnRespawn puts it back.
				    ParticleSystem.MainModule main = m_ParticleSystemCache[i].main;
				    m_ParticleActiveFlags.Add(main.playOnAwake);
			    }
		    }
	    }

	    if (cacheAnimator)
	    {
		    gameObject.GetComponentsInChildren(true, m_AnimatorCache);
            
		    if (playAnimatorWhenRespawn)
		    {
			    for (int i = 0; i < m_AnimatorCache.Count; i++)
			    {
				    // Only layer 0 is recorded, so OnRespawn restores no other layer.
				    var stateInfo = m_AnimatorCache[i].GetCurrentAnimatorStateInfo(0);
				    m_AnimatorStateHashCache.Add(stateInfo.fullPathHash);
			    }
		    }
	    }

	    if (cacheMonoBehaviour)
	    {
		    // The list includes the owning pooled component and any other pooled scripts, so
		    // OnDespawn disables them too.
		    gameObject.GetComponentsInChildren(true, m_MonoBehaviourCache);
	    }
    }
    
    

    public void OnDespawn(bool particleSystemStopBehaviorSetActive)
    {
	    foreach (var animator in m_AnimatorCache)
	    {
		    animator.enabled = false;
	    }

	    if (particleSystemStopBehaviorSetActive)
	    {
		    for (int i = 0; i < m_ParticleSystemCache.Count; i++)
		    {
			    m_ParticleSystemCache[i].gameObject.SetActive(false);
		    }
	    }
	    else
	    {
		    for (int i = 0; i < m_ParticleSystemCache.Count; i++)
		    {
			    if (m_ParticleSystemCache[i].isPlaying)
			    {
				    // StopEmittingAndClear removes live particles at once. withChildren is false
				    // because each child system is in the list itself.
				    m_ParticleSystemCache[i].Stop(false, ParticleSystemStopBehavior.StopEmittingAndClear);
			    }

			    ParticleSystem.MainModule main = m_ParticleSystemCache[i].main;
			    // Turning playOnAwake off keeps the system from restarting if its GameObject is
			    // re-enabled while pooled.
			    main.playOnAwake = false;
		    }
	    }
	    

	    if (m_MonoBehaviourCache != null)
	    {
		    foreach (var monoBehaviour in m_MonoBehaviourCache)
		    {
			    monoBehaviour.enabled = false;
		    }
	    }
    }

    public void OnRespawn(bool particleSystemStopBehaviorSetActive)
    {
	    // A non-empty hash list means OnCreate recorded states, so each animator restarts its
	    // saved state at normalized time 0.
	    if (m_AnimatorStateHashCache.Count > 0)
	    {
		    for (int i = 0; i < m_AnimatorCache.Count; i++)
		    {
			    var item = m_AnimatorCache[i];
			    item.enabled = true;
			    item.Play(m_AnimatorStateHashCache[i], 0, 0f);
		    }
	    }
	    else
	    {
		    foreach (var animator in m_AnimatorCache)
		    {
			    animator.enabled = true;
		    }
	    }

	    if (particleSystemStopBehaviorSetActive)
	    {
		    for (int i = 0; i < m_ParticleSystemCache.Count; i++)
		    {
			    // Restores each object's own recorded activeSelf, so systems that were hidden in
			    // the prefab stay hidden.
			    m_ParticleSystemCache[i].gameObject.SetActive(m_ParticleActiveFlags[i]);
		    }
	    }
	    else
	    {
		    for (int i = 0; i < m_ParticleSystemCache.Count; i++)
		    {
			    // Every system is played here, whatever its saved playOnAwake value.
			    if (!m_ParticleSystemCache[i].isPlaying) m_ParticleSystemCache[i].Play();
			    ParticleSystem.MainModule main = m_ParticleSystemCache[i].main;
			    main.playOnAwake = m_ParticleActiveFlags[i];
		    }
	    }
	    

	    foreach (var monoBehaviour in m_MonoBehaviourCache)
	    {
		    monoBehaviour.enabled = true;
	    }
    }

}
