/*
 * Base component for pooled particle effects, holding a wake/sleep state and the pool callbacks.
 * Wakeup activates the GameObject and calls DOWakeup. Sleep moves to the sleep state once and
 * calls DOSleep, which subclasses may delay before DOSleepSelf disposes of the object through a
 * sleep handler, a parent EffectObjectBase, the pool, or plain destruction, in that order.
 * OnCreate caches the renderers whose sorting layer, order and layer OnSpawn and UpdateSortInfo
 * later set, and OnDespawn resets the state so the next Wakeup is accepted.
 */
using System.Collections.Generic;
using UnityEngine;
using PoolSystem;

namespace EffectSystem
{
    public class ParticleSystemController : RendererGroupBehaviour, IPooledRuntimeComponent
    {
        public static bool TestSleep = false;
        public delegate void OnParticleSystemGotoSleep(ParticleSystemController controller);

        [SerializeField]
        public float StartDelay = 0;
        [SerializeField]
        public float SleepDelay = 0.5f;
        [SerializeField]
        public bool HasTrailRenderer = false;
        public Animator animator = null;

        /// <summary>
        /// -1 marks the layer as unset; only values above 0 are written to renderers.
        /// </summary>
        protected int m_Layer = -1;
        protected bool m_ResetSort = false;
        protected string m_SortingLayerName = null;
        protected int m_SortingOrder;

        [HideInInspector]
        protected OnParticleSystemGotoSleep m_SleepHandler = null;
        public ParticleSystemScalingMode ScaleModelType = ParticleSystemScalingMode.Local;
        [SerializeField]
        public Renderer StencilMask = null;

        protected AwakeState m_HasAwake;

        /// <summary>
        /// Filled by OnCreate from rendererGroup; OnSpawn and UpdateSortInfo need OnCreate to have
        /// run first.
        /// </summary>
        protected List<Renderer> m_Renderers;
        public OnParticleSystemGotoSleep SleepHandler
        {
            get { return m_SleepHandler; }
            set { m_SleepHandler = value; }
        }

        public PooledAsset pooledAsset { get; set; }
        protected override void Awake()
        {
            base.Awake();
        }

        public virtual void Sleep()
        {            
            // Repeated calls while already asleep do nothing, so DOSleep runs once per wake.
            if (m_HasAwake == AwakeState.eSleep)
                return;            
            m_HasAwake = AwakeState.eSleep;            
            DOSleep();
        }

        protected virtual void DOSleep()
        {            
            DOSleepSelf();
        }

        public void DoSleepTest()
        {
            TestSleep = true;
            Sleep();
        }

        public void SetScaleMode()
        {
            UnityEngine.ParticleSystem[] pGroup = gameObject.GetComponentsInChildren<UnityEngine.ParticleSystem>();
            foreach (var p in pGroup)
            {
                // MainModule is a struct, but its property setters write straight to the particle
                // system, so the local copy needs no assignment back.
                var main = p.main;
                main.scalingMode = ScaleModelType;
            }
        }

        public void ResetSortInfo(string sortLayerName, int sortOrder, int layer)
        {
            // Only records the values; they are applied on the next OnSpawn and on later spawns,
            // since nothing in this class clears m_ResetSort.
            m_ResetSort = true;
            m_SortingLayerName = sortLayerName;
            m_SortingOrder = sortOrder;
            m_Layer = layer;
        }

        public void UpdateSortInfo(string sortLayerName, int sortOrder, int layer)
        {
            // Applies sorting at once, unlike ResetSortInfo; a layer of 0 or less leaves each
            // renderer's GameObject layer unchanged.
            for (int i = 0; i < m_Renderers.Count; i++)
            {
                Renderer r = m_Renderers[i];
                r.sortingLayerName = sortLayerName;
                r.sortingOrder = sortOrder;
                if(layer > 0)
                {
                    r.gameObject.layer = layer;
                }
            }
        }
        private void SetEnableCall(ParticleSystemController par)
        {
            par.gameObject.SetActive(false);
        }

        public void Wakeup(bool isRespawn=false)
        {
            // A repeat wake is ignored with a warning unless isRespawn is set, which restarts an
            // already awake effect.
            if (!isRespawn && m_HasAwake == AwakeState.eAwake)
            {
                Debug.LogWarningFormat("{0} has already awaken", name);
                return;
            }
            m_HasAwake = AwakeState.eAwake;
            // The GameObject is activated before DOWakeup so subclasses can start coroutines,
            // which need an active object.
            SetSystemActive(true);
            DOWakeup(isRespawn);
        }

        public virtual void DOWakeup(bool isRespawn = false)
        {
            enabled = true;
        }

        protected virtual void DOSleepSelf()
        {
            // The component is disabled first so Update-driven subclasses stop counting.
            enabled = false;
            // A registered handler takes over disposal completely; the fallbacks below are
            // skipped.
            if (m_SleepHandler != null)
            {
                m_SleepHandler(this);
                return;
            }

            var root = GetComponentInParent<EffectObjectBase>();
            if (root != null)
            {
                root.DestroyEffect();
            }
            else if (pooledAsset != null)
            {
                pooledAsset.Despawn();
            }
            else
            {
                CloneUtility.DestoryGameObject(gameObject);
            }
        }
   
        public virtual void Pause()
        {
        }
        
        public virtual void Resume()
        {
        }
        public void Kill()
        {
            // Detaching with worldPositionStays true keeps the effect at its current world
            // position, outside its former parent's hierarchy.
            transform.SetParent(null, true);
            if (SleepDelay > 0)
            {
                // Clearing pooledAsset keeps DOSleepSelf from despawning an object that Destroy
                // removes after SleepDelay seconds, which gives subclass leave effects time to
                // play.
                pooledAsset = null;
                DOSleep();
                Destroy(gameObject, SleepDelay);
            }
            else
            {
                Destroy(gameObject);
            }
        }

        public void SetSystemActive(bool active)
        {
            gameObject.SetActive(active);
        }

        public virtual void SetCurrentLifeTime(float time)
        {
        }

        public void SetAnimatorState(int nState,bool tBreak)
        {
            // Does nothing without an assigned animator; otherwise it re-enables the animator,
            // fires the tBreak trigger when asked, and sets nStateID.
            if (animator != null)
            {
                if(!animator.enabled)
                {
                    animator.enabled = true;
                }
                if(tBreak)
                {
                    animator.SetTrigger("tBreak");
                }
                animator.SetInteger("nStateID", nState);
            }

        }

        #region IPooledRuntimeComponent

        public void OnSpawn()
        {
            // Reapplies the sorting stored by ResetSortInfo each time the pool hands out the
            // object.
            if (m_ResetSort)
            {
                for (int i = 0; i < m_Renderers.Count; i++)
                {
                    Renderer r = m_Renderers[i];
                    r.sortingLayerName = m_SortingLayerName;
                    r.sortingOrder = m_SortingOrder;
                    if(m_Layer>0)
                    {
                        r.gameObject.layer = m_Layer;
                    }
                }
            }
        }

        public void OnCreate(PooledAsset inputPooledAsset)
        {
            // OnCreate_Debug passes null here, so such an effect is destroyed rather than
            // despawned when it sleeps.
            pooledAsset = inputPooledAsset;

            if (HasTrailRenderer)
                m_TrailRenderers = GetComponentsInChildren<TrailRenderer>();
            CacheRenderers();
            m_Renderers = rendererGroup.renderers;
        }

        public void OnDespawn()
        {
            // Returning to eNone lets the next Wakeup pass without isRespawn, and dropping the
            // handler stops a previous owner from being called on the next use.
            m_HasAwake = AwakeState.eNone;
            m_SleepHandler = null;
            if (m_TrailRenderers != null)
            {
                int nIndex = 0;
                while (nIndex < m_TrailRenderers.Length)
                {
                    // Clearing the trail points keeps the old path from showing when the object is
                    // reused.
                    m_TrailRenderers[nIndex].Clear();
                    ++nIndex;
                }
            }
        }

        public void OnRespawn()
        {
        }

        public void OnCreate_Debug()
        {
            OnCreate(null);
        }

        protected TrailRenderer[] m_TrailRenderers = null;

        #endregion
    }
}
