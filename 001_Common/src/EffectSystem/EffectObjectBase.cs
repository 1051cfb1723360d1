/*
 * Shared base for effect objects. It keeps the awake and dead flags, pending sort, sound and
 * animator data, a retained asset reference, and the weak pointer given to other code. It also
 * defines the virtual hooks that subclasses fill in for loading, sleeping and waking. Its sleep
 * handlers plug into a ParticleSystemController to destroy, hide or call back once particles
 * finish. CleanupSelf is the single teardown step, guarded by the dead flag so it runs once, and
 * both OnDestroy and DestroyEffect go through it.
 */
using UnityEngine;
using System.Collections;
using AssetBundleSystem;
using Common;
using System;
using System.Collections.Generic;
using PoolSystem;

namespace EffectSystem
{
    public class EffectObjectBase : MonoBehaviour
    {
        /// <summary>How an effect is played, passed where PlayEffect takes its LOD level.</summary>
        public enum eEffectPlayer : byte
        {
            Immediately,
        }

        /// <summary>
        /// Handed out through ThisWeakPtr; CleanupSelf cleans it so holders see the effect as gone.
        /// </summary>
        protected EffectPtr _mWeakPtr;

        #region 此段代码 用于在不执行预创建体特效时，提供粒子的sortlayer，sortorder 和renderlayer信息
        protected bool mResetSort;
        protected string mSortLayerName;
        protected int mSortOrder;
        public int renderLayer { get; set; }
        #endregion
        public EffectPtr ThisWeakPtr { get { return _mWeakPtr; } }

        public string userID;

        protected PooledAsset m_PooledAsset;

        protected int _handle;

        protected bool _mResetTransform;
        public bool ScaleDirty { get { return _mScaleDirty; } }

        /// <summary>
        /// Starts true, so RequestWakeup returns early until the effect has been put to sleep or
        /// ForceWakeup is used.
        /// </summary>
        protected bool _mIsAwaken = true;
        public bool IsAwaken { get { return _mIsAwaken; } }

        protected bool _mIsDead;
        public bool IsDead { get { return _mIsDead; } }
        public DestroyDelegate destroyHandler { get; set; }
        public Action<GameObject> onAssetLoadFinishAction { get; set; }
        protected bool _mScaleDirty;
        public string groupID { get; set; }
        public bool hasRenderObject { get; protected set; }
        public IEffectInfo effectInfo { get; set; }
        public List<int> soundIdList { get; set; }
        protected Coroutine _mSoundDelayCoroutine;
        public List<int> soundParam { get; set; }
        protected int mSoundHandle = -1;
        public int Handle
        {
            get { return _handle; }
            set { _handle = value; }
        }

        /// <summary>
        /// Creates a bare GameObject carrying T and stores the handle on it.
        /// </summary>
        public static T CreateEffect<T>(int handle, int id) where T : EffectObjectBase
        {
            var go = new GameObject();
            T eo = go.AddComponent<T>();
            eo._handle = handle;
            return eo;
        }

        protected virtual void Awake()
        {
            _mWeakPtr = new EffectPtr(this);
        }

        /// <summary>
        /// The dead-flag guard in CleanupSelf makes this call harmless after an explicit delete.
        /// </summary>
        protected virtual void OnDestroy()
        {
            CleanupSelf();
        }

        /// <summary>
        /// Stored here and applied when the asset loads.
        /// </summary>
        public void SetSortOrder(string sortLayerName, int sortOrder, int layer)
        {
            mResetSort = true;
            mSortLayerName = sortLayerName;
            mSortOrder = sortOrder;
            renderLayer = layer;
        }
        public virtual void Pause() { }

        public virtual void Resume() { }
        public void SetLocalScale(Vector3 scale)
        {
            _mScaleDirty = true;
            transform.localScale = scale;
        }

        public virtual void TestInit() { }
        public virtual void SpawnAssetFinish(int key, PooledAsset asset) { }
        public virtual void LoadAssetFinish(int key, GameObject asset) { }

        public virtual void RequestSleep(bool detaching = true) { }

        protected virtual void RequestWakeup() { }

        /// <summary>
        /// Clears the awake flag first so the early return in RequestWakeup does not skip the
        /// wakeup.
        /// </summary>
        public virtual void ForceWakeup()
        {
            _mIsAwaken = false;

            RequestWakeup();
        }

        private void DespawnPooledAsset()
        {
            if (m_PooledAsset != null)
            {
                m_PooledAsset.Despawn();
                m_PooledAsset = null;
            }
        }
        /// <summary>
        /// Sleep handlers for the ParticleSystemController: destroy the effect, hide it, or call
        /// destroyHandler once.
        /// </summary>
        protected void DoDestroyAfterSleep(ParticleSystemController which)
        {
            DestroyEffect();
        }
        public void DoInactiveAfterSleep(ParticleSystemController which)
        {
            _mIsAwaken = false;
            gameObject.SetActive(false);
        }

        protected void DoCustomCallbackAfterSleep(ParticleSystemController which)
        {
            if (destroyHandler != null)
            {
                destroyHandler(this);
                destroyHandler = null;
            }
        }
        #region 睡眠

        protected Coroutine _mDelaySleepCoroutine;

        /// <summary>
        /// Ignored when asleep, dead or already waiting. Detaching happens now, and the later
        /// RequestSleep passes false so it is not repeated.
        /// </summary>
        public virtual void RequestSleepDelay(float time, bool detaching = true)
        {
            if (!_mIsAwaken || _mIsDead || _mDelaySleepCoroutine != null)
            {
                return;
            }
            if (detaching)
            {
                EffectSystemLocator.effectManager.Detaching(transform);
            }
            SleepDelay = time;
            _mDelaySleepCoroutine = StartCoroutine(DelaySleepCoroutine(time));
        }

        private IEnumerator DelaySleepCoroutine(float time)
        {
            yield return Yielders.GetWaitForSeconds(time);
            RequestSleep(false);
            _mDelaySleepCoroutine = null;
        }

        /// <summary>
        /// Base teardown: clean up, return the pooled asset, then destroy the object immediately.
        /// </summary>
        public virtual void DestroyEffect()
        {
            CleanupSelf();
            DespawnPooledAsset();
            DestroyImmediate(gameObject);
        }
        #endregion

        public void OnMoveTimeout(Vector3 v)
        {
            RequestSleep(true);
        }

        public virtual void DetachMovement()
        {
        }

        public virtual EffectMoveBase AddAttachMovement(EffectMoveType typo)
        {
            return null;
        }
        /// <summary>
        /// Runs only once: setting the dead flag first makes any later call return.
        /// </summary>
        protected void CleanupSelf()
        {
            if (_mIsDead)
            {
                return;
            }
            _mIsDead = true;

            if (_mWeakPtr != null)
            {
                _mWeakPtr.Clean();
            }
            _mWeakPtr = null;
            assetRef = null;

            EffectSystemLocator.effectManager.ClearEffectHandle(_handle);

            // A positive handle means a sound was started; the sound system is checked for null
            // before stopping it.
            if (mSoundHandle > 0)
            {
                if (null != InstaceDefine.Instance().SoundInstance)
                {
                    InstaceDefine.Instance().SoundInstance.StopByUGUID(mSoundHandle);
                }
                mSoundHandle = 0;
            }
        }
        /// <summary>
        /// 主要用于特效。设置寿命计时，一定时间后，新特效将被销毁
        /// </summary>
        /// <param name="time">寿命，以毫秒为单位</param>
        public virtual void SetCurrentLifetime(int time) { }
        protected int m_nStateID = -1;
        protected bool m_tBreak = false;
        public virtual void SetAnimatorState(int animationId, bool trigger) { }


        #region loadAssetData
        private IAssetRef m_AssetRef;
        public IAssetRef assetRef
        {
            get
            {
                return m_AssetRef;
            }
            // The new reference is retained before the old one is released, so assigning the same
            // reference again never drops its count to zero in between. Assigning null only
            // releases.
            set
            {
                if (value != null)
                {
                    value.Retain();
                }
                if (m_AssetRef != null)
                {
                    m_AssetRef.Release();
                }
                m_AssetRef = value;
            }
        }
        #endregion

        /// <summary>
        /// SleepDelay holds the controller's value or the delay given to RequestSleepDelay;
        /// particleLifeEndEventType chooses the sleep handler that InitialLoadedAsset installs.
        /// </summary>
        public float SleepDelay;
        public eParticleLifeEndEvent particleLifeEndEventType;

        public delegate void DestroyDelegate(EffectObjectBase obj);
        public delegate void StartDelegate();
    }
}
