/*
 * A pooled particle effect built around a loaded ParticleSystemController. The asset arrives
 * through SpawnAssetFinish (from a pool) or LoadAssetFinish (a cloned prefab), and both lead into
 * InitialLoadedAsset. That method parents and places the asset, applies sorting, and chooses what
 * happens when the particles sleep. It then starts them now or after a start delay, together with
 * sound and any pending animator state, and finally fires the one-shot load callback. RequestSleep
 * and RequestWakeup stop and restart the effect, while lifetime and delete requests end it through
 * DeleteSelf, which returns it to its pool or destroys it.
 */
using PoolSystem;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssetBundleSystem;
using Common;
namespace EffectSystem
{
    public class EffectObject : EffectObjectBase, IPoolableMonoBehaviour<int>
    {
        protected ParticleSystemController m_ParSysCtrl;
        public ParticleSystemController parSysCtrl { get { return m_ParSysCtrl; } }

        /// <summary>
        /// Pending start-delay wakeup, kept so RequestWakeup can cancel it before scheduling
        /// another.
        /// </summary>
        protected Coroutine _mStarDelayCoroutine;
        /// <summary>
        /// Pending timed destroy started by SetCurrentLifetime or DeleteSelf(delay).
        /// </summary>
        protected Coroutine _mDelayDestroyEffectCoroutine;

        /// <summary>
        /// Time.time when the lifetime began, paired with its length in seconds; lifetime 0 means
        /// the effect never expires on its own.
        /// </summary>
        protected float lifeStartTime;
        protected float lifetime;

        /// <summary>
        /// Extra start delay in seconds, added to the controller's own StartDelay.
        /// DespawnPooledAsset resets it to 0.
        /// </summary>
        protected float m_StartDelay;
        public void SetStartDelay(float delayTime)
        {
            m_StartDelay = delayTime;
        }

        /// <summary>
        /// PoolID_None makes DestroySelf destroy the GameObject instead of returning it to the
        /// effect pool.
        /// </summary>
        protected int _poolID = PoolDefines.PoolID_None;
        /// <summary>
        /// An effect destroyed while its asset was loading returns the result to its pool.
        /// </summary>
        public override void SpawnAssetFinish(int id, PooledAsset asset)
        {
            if (_mIsDead)
            {
                asset.Despawn();
                return;
            }
            Transform tr = asset.transform;
            InitialLoadedAsset(tr, true);
        }
        protected void InitialLoadedAsset(Transform tr, bool spawnFromPool)
        {
            // worldPositionStays is false, so the asset keeps its local placement relative to this
            // effect. The optional position and rotation lists then override that placement and
            // need three entries each.
            tr.SetParent(gameObject.transform, false);
            List<float> localPosition = effectInfo.GetLocalPosition();
            if (localPosition != null)
            {
                tr.localPosition = new Vector3(localPosition[0], localPosition[1], localPosition[2]);
            }
            List<float> localRotation = effectInfo.GetLocalRotation();
            if (localRotation != null)
            {
                tr.localRotation = Quaternion.Euler(new Vector3(localRotation[0], localRotation[1], localRotation[2]));
            }
            // Without a ParticleSystemController the effect has nothing to render and deletes
            // itself at once.
            m_ParSysCtrl = tr.gameObject.GetComponent<ParticleSystemController>();
            hasRenderObject = m_ParSysCtrl != null;
            if (!hasRenderObject)
            {
                DestroyEffect();
                return;
            }
            // A pooled asset is remembered so DespawnPooledAsset can hand it back; a fresh clone
            // only needs its renderers cached.
            if (spawnFromPool)
            {
                m_PooledAsset = m_ParSysCtrl.pooledAsset;
            }
            else
            {
                m_ParSysCtrl.CacheRenderers();
            }
            // Sort info stored by SetSortOrder takes priority; otherwise only the render layer is
            // applied.
            if (mResetSort)
            {
                m_ParSysCtrl.ResetSortInfo(mSortLayerName, mSortOrder, renderLayer);
            }
            else
            {
                m_ParSysCtrl.SetRendererLayer(renderLayer);
            }
            m_ParSysCtrl.OnSpawn();

            // For eDestroy, if the lifetime has nearly run out the effect is deleted here and
            // loading stops; otherwise sleeping ends in destruction. eNone leaves sleep without a
            // handler, and any other value calls destroyHandler once.
            if (particleLifeEndEventType == eParticleLifeEndEvent.eDestroy)
            {
                if (IsEffectDead())
                {
                    return;
                }
                m_ParSysCtrl.SleepHandler = DoDestroyAfterSleep;
            }
            else if (particleLifeEndEventType == eParticleLifeEndEvent.eNone)
            {
                m_ParSysCtrl.SleepHandler = null;
            }
            else
            {
                m_ParSysCtrl.SleepHandler = DoCustomCallbackAfterSleep;
            }
            SleepDelay = m_ParSysCtrl.SleepDelay;
            // Example: controller StartDelay 0.5 plus SetStartDelay(0.25) waits 0.75 s with the
            // systems inactive before wakeup, sound and animator state run. Coroutines cannot
            // start on an inactive object, so nothing is scheduled in that case.
            float wait = m_ParSysCtrl.StartDelay + m_StartDelay;
            if (wait > 0.0f)
            {
                if (isActiveAndEnabled)
                {
                    m_ParSysCtrl.SetSystemActive(false);
                    _mStarDelayCoroutine = StartCoroutine(DelayWakeup(wait));
                }
            }
            else
            {
                m_ParSysCtrl.Wakeup(false);
                PlaySound();
                SetAnimatorStateImp();
            }
            // The load callback fires even while the start delay is still pending.
            OnAssetLoadFinish(m_ParSysCtrl.gameObject);
        }

        private IEnumerator DelayWakeup(float time)
        {
            yield return Yielders.GetWaitForSeconds(time);
            DoDelayWakeupAction(null);
            _mStarDelayCoroutine = null;
        }
        private void DoDelayWakeupAction(object[] args)
        {
            PlaySound();
            SetAnimatorStateImp();
            m_ParSysCtrl.Wakeup(false);
        }

        /// <summary>
        /// Picks one sound from soundIdList, at random when there are several, and plays it now or
        /// after a delay. soundParam holds the loop flag and a delay in milliseconds, and defaults
        /// to two zeros. The handle is kept so CleanupSelf can stop the sound.
        /// </summary>
        private void PlaySound()
        {
            if (soundIdList == null || soundIdList.Count == 0)
            {
                return;
            }
            if (soundParam == null)
            {
                soundParam = new List<int>();
                soundParam.Add(0);
                soundParam.Add(0);
            }
            var loop = soundParam[0];
            var delay = soundParam[1];
            int ID;
            if (soundIdList.Count <= 1)
            {
                ID = soundIdList[0];
            }
            else
            {
                // Random.Range with ints excludes the upper bound, so with three ids the index is
                // 0, 1 or 2.
                var t = soundIdList[Random.Range(0, soundIdList.Count)];
                ID = t;
            }

            // The delay is in milliseconds and is converted to seconds before the coroutine waits.
            if (delay > 0)
            {
                _mSoundDelayCoroutine = StartCoroutine(DelayPlaySound(ID, loop == 1, delay * UnityUtility.MSEC_TO_SEC));
                return;
            }
            mSoundHandle = InstaceDefine.Instance().SoundInstance.Play(ID, 1.0f, loop == 1, 0.0f, 0, 0);
        }
        private IEnumerator DelayPlaySound(int ID, bool loop, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            mSoundHandle = InstaceDefine.Instance().SoundInstance.Play(ID, 1.0f, loop, 0.0f, 0, 0);
            _mSoundDelayCoroutine = null;
        }
        public override void LoadAssetFinish(int id, GameObject prefab)
        {
            // An effect deleted while its prefab was loading ignores the result, since nothing has
            // been cloned yet.
            if (_mIsDead)
            {
                return;
            }
            var clone = CloneUtility.CloneGameObject(prefab);
            Transform tr = clone.transform;
            InitialLoadedAsset(tr, false);
        }

        /// <summary>
        /// Ignored unless awake. Stops every pending coroutine and drops the load callback and
        /// userID; with detaching, the effect manager is also told to detach this transform.
        /// </summary>
        public override void RequestSleep(bool detaching = true)
        {
            if (!_mIsAwaken)
            {
                return;
            }
            CleanupCoroutines();
            onAssetLoadFinishAction = null;
            userID = null;
            _mIsAwaken = false;
            mResetSort = false;
            if (detaching)
            {
                EffectSystemLocator.effectManager.Detaching(transform);
            }
            // When there are particles, they are told to sleep and the sleep handler decides the
            // ending. eNone gets the destroy handler here, so the sleep still ends in deletion.
            // Without particles the effect is deleted at once.
            if (hasRenderObject)
            {
                hasRenderObject = false;
                if (particleLifeEndEventType == eParticleLifeEndEvent.eNone)
                {
                    m_ParSysCtrl.SleepHandler = DoDestroyAfterSleep;
                }
                m_ParSysCtrl.Sleep();
                return;
            }
            DestroyEffect();
        }
        /// <summary>
        /// Reactivates the object and restarts the particles, cancelling any earlier wait and
        /// waiting out the combined start delay again. The immediate branch does not replay sound
        /// or animator state, unlike the delayed one.
        /// </summary>
        protected override void RequestWakeup()
        {
            if (_mIsAwaken)
            {
                return;
            }
            _mIsAwaken = true;
            gameObject.SetActive(true);
            if (hasRenderObject)
            {
                float wait = m_ParSysCtrl.StartDelay + m_StartDelay;
                if (wait > 0.0f)
                {
                    if (_mStarDelayCoroutine != null)
                    {
                        StopCoroutine(_mStarDelayCoroutine);
                        _mStarDelayCoroutine = null;
                    }
                    m_ParSysCtrl.SetSystemActive(false);

                    _mStarDelayCoroutine = StartCoroutine(DelayWakeup(wait));
                }
                else
                {
                    m_ParSysCtrl.Wakeup(false);
                }
            }
        }

        public override void Pause()
        {
            if (hasRenderObject)
            {
                m_ParSysCtrl.Pause();
            }
        }

        public override void Resume()
        {
            if (hasRenderObject)
            {
                m_ParSysCtrl.Resume();
            }
        }

        /// <summary>
        /// This class's own version: a pooled asset goes back to its pool and a cloned one is
        /// destroyed. The controller reference and start delay are cleared for reuse.
        /// </summary>
        private void DespawnPooledAsset()
        {
            mResetSort = false;
            m_StartDelay = 0.0f;
            var hasPoolAsset = m_PooledAsset != null;
            if (hasRenderObject)
            {
                hasRenderObject = false;
                if (!hasPoolAsset)
                {
                    CloneUtility.DestoryGameObject(m_ParSysCtrl.gameObject);
                }
                m_ParSysCtrl = null;
            }
            if (hasPoolAsset)
            {
                var pa = m_PooledAsset;
                m_PooledAsset = null;
                pa.Despawn();
            }
        }
        /// <summary>
        /// Sends the base destroy through DeleteSelf, so pooled effects are despawned instead of
        /// destroyed immediately.
        /// </summary>
        public override void DestroyEffect()
        {
            DeleteSelf();
        }

        #region IPoolableMonoBehaviour; EffectBase 对象池管理相关函数，
        public int poolGroup { get; set; }
        public int poolID { get { return _poolID; } set { _poolID = value; } }
        /// <summary>
        /// Pool callback when this object is returned: forgets its handle and stops its active
        /// movement.
        /// </summary>
        public void OnDespawn()
        {
            _handle = -1;

            DetachMovement();
        }
        /// <summary>
        /// Only a dead effect is revived. Its flags go back to awake and alive, pending animator
        /// state is cleared, and a new weak pointer replaces the one CleanupSelf cleaned.
        /// </summary>
        public void OnRespawn()
        {
            if (!_mIsDead)
            {
                return;
            }

            _mIsDead = false;
            _mIsAwaken = true;
            m_nStateID = -1;
            m_tBreak = false;
            _mWeakPtr = new EffectPtr(this);
        }
        /// <summary>
        /// Order matters: CleanupSelf marks the effect dead, so repeat calls return early, and
        /// releases the handle, asset ref and sound. Only then is the asset despawned and the
        /// object pooled or destroyed.
        /// </summary>
        public void DeleteSelf()
        {
            if (_mIsDead)
            {
                return;
            }

            CleanupSelf();
            DespawnPooledAsset();
            DestroySelf();
        }

        /// <summary>
        /// DeleteSelf after delay seconds (at once for none), through the delayed destroy that the
        /// lifetime uses, which it replaces.
        /// </summary>
        public void DeleteSelf(float delay)
        {
            if (delay <= 0f)
            {
                DeleteSelf();
                return;
            }
            StopDelayDestroyEffectCoroutine();
            _mDelayDestroyEffectCoroutine = StartCoroutine(DelayDestroyEffect(delay));
        }

        /// <summary>
        /// Clears per-use state, then either destroys the GameObject or hands it to the effect
        /// pool.
        /// </summary>
        private void DestroySelf()
        {
            CleanupCoroutines();
            onAssetLoadFinishAction = null;
            _handle = -1;
            groupID = null;
            m_nStateID = -1;
            m_tBreak = false;
            mSoundHandle = 0;
            if (poolID == PoolDefines.PoolID_None)
            {
                Destroy(gameObject);
            }
            else
            {
                EffectSystemLocator.getEffectObjectPool().Despawn(this);
            }
        }
        #endregion

        protected EffectMovementEventHandler m_MovementEventHandler;
        /// <summary>
        /// Created lazily through the factory registered in EffectSystemLocator.
        /// </summary>
        public EffectMovementEventHandler movementEventHandler
        {
            get
            {
                if (m_MovementEventHandler == null)
                {
                    m_MovementEventHandler = EffectSystemLocator.defaultEffectMovementEventHandlerCreator(this);
                }
                return m_MovementEventHandler;
            }
        }

        /// <summary>
        /// Holds one component per movement type, added once and re-enabled on later requests;
        /// m_ActiveMovement is the one in use.
        /// </summary>
        protected List<EffectMoveBase> m_AttachedMovement = new List<EffectMoveBase>();
        protected EffectMoveBase m_ActiveMovement;

        /// <summary>
        /// Disables only the active movement; the others stay on the object for reuse.
        /// </summary>
        public override void DetachMovement()
        {
            if (m_ActiveMovement != null)
            {
                m_ActiveMovement.DisableGameComponent();
                m_ActiveMovement = null;
            }
            if (m_MovementEventHandler != null)
            {
                m_MovementEventHandler.OnDetach();
            }
        }

        /// <summary>
        /// A type already attached is re-enabled and returned. Otherwise the matching component is
        /// added, initialised and recorded. An unknown type returns null and leaves the active
        /// movement as it was.
        /// </summary>
        public override EffectMoveBase AddAttachMovement(EffectMoveType typo)
        {
            for (var i = 0; i < m_AttachedMovement.Count; ++i)
            {
                if (m_AttachedMovement[i].ActionType == typo)
                {
                    m_ActiveMovement = m_AttachedMovement[i];
                    m_ActiveMovement.EnableGameComponent();
                    return m_ActiveMovement;
                }
            }

            switch (typo)
            {
                case EffectMoveType.eEffectMove2PointsPath:
                    m_ActiveMovement = gameObject.AddComponent<EffectMove2PointsPath>();
                    break;
                case EffectMoveType.eEffectMove2PointsPathTrace:
                    m_ActiveMovement = gameObject.AddComponent<EffectMove2PointsPathTrace>();
                    break;
                case EffectMoveType.eEffectMove3PointsPath:
                    m_ActiveMovement = gameObject.AddComponent<EffectMove3PointsPath>();
                    break;
                case EffectMoveType.eEffectMove3PointsPathTrace:
                    m_ActiveMovement = gameObject.AddComponent<EffectMove3PointsPathTrace>();
                    break;
                case EffectMoveType.eEffectMoveAttach:
                    m_ActiveMovement = gameObject.AddComponent<EffectMoveAttach>();
                    break;
                case EffectMoveType.eEffectMovePath:
                    m_ActiveMovement = gameObject.AddComponent<EffectMovePath>();
                    break;
                case EffectMoveType.eEffectMovePathAttach:
                    m_ActiveMovement = gameObject.AddComponent<EffectMovePathAttach>();
                    break;
                case EffectMoveType.eEffectMoveLineRenderer:
                    m_ActiveMovement = gameObject.AddComponent<EffectMoveLineRenderer>();
                    break;
                default:
                    return null;
            }
            m_ActiveMovement.AwakeGameComponent();
            m_AttachedMovement.Add(m_ActiveMovement);
            return m_ActiveMovement;
        }

        /// <summary>
        /// Finds the controller among the children of an object set up in the scene, as
        /// EffectTestComponent uses it.
        /// </summary>
        public override void TestInit()
        {
            m_ParSysCtrl = gameObject.GetComponentInChildren<ParticleSystemController>();
        }

        protected virtual void OnAssetLoadFinish(GameObject go)
        {
            if (onAssetLoadFinishAction != null)
            {
                onAssetLoadFinishAction(go);
                onAssetLoadFinishAction = null;
            }
        }

        /// <summary>
        /// Converts milliseconds to seconds; for example, 2000 schedules deletion 2 s from now.
        /// Zero or negative means no limit.
        /// </summary>
        public override void SetCurrentLifetime(int time)
        {
            if (time > 0)
            {
                lifetime = time * UnityUtility.MSEC_TO_SEC;
                lifeStartTime = Time.time;
                _mDelayDestroyEffectCoroutine = StartCoroutine(DelayDestroyEffect(lifetime));
            }
            else
            {
                lifetime = 0;
            }

        }
        /// <summary>
        /// Runs when the particles load and hands the remaining lifetime to the controller.
        /// Example: a 3 s lifetime with the asset ready 1.2 s later gives 1.8 s to the controller
        /// and cancels the timed destroy, so the particles' own ending takes over. With 0.1 s or
        /// less left, the effect is deleted now.
        /// </summary>
        bool IsEffectDead()
        {
            if (lifetime < float.Epsilon)
            {
                //永久生命
                m_ParSysCtrl.SetCurrentLifeTime(0);
                return false;
            }

            float leftLife = lifetime - (Time.time - lifeStartTime);
            if (leftLife <= 0.1f)
            {
                DestroyEffect();
                return true;
            }

            StopDelayDestroyEffectCoroutine();
            m_ParSysCtrl.SetCurrentLifeTime(leftLife);
            return false;
        }

        private void StopDelayDestroyEffectCoroutine()
        {
            if (_mDelayDestroyEffectCoroutine != null)
            {
                StopCoroutine(_mDelayDestroyEffectCoroutine);
                _mDelayDestroyEffectCoroutine = null;
            }
        }
        IEnumerator DelayDestroyEffect(float time)
        {
            yield return Yielders.GetWaitForSeconds(time);
            _mDelayDestroyEffectCoroutine = null;
            DestroyEffect();
        }
        /// <summary>
        /// StopAllCoroutines does not clear the stored handles, so they are nulled here to keep
        /// later null checks accurate.
        /// </summary>
        protected void CleanupCoroutines()
        {
            StopAllCoroutines();
            _mStarDelayCoroutine = null;
            _mDelaySleepCoroutine = null;
            _mDelayDestroyEffectCoroutine = null;
            _mSoundDelayCoroutine = null;
        }

        /// <summary>
        /// Applies an animator state stored by SetAnimatorState once the controller exists, then
        /// clears it; -1 means nothing is pending.
        /// </summary>
        private void SetAnimatorStateImp()
        {
            if (m_nStateID != -1 && m_ParSysCtrl != null)
            {
                m_ParSysCtrl.SetAnimatorState(m_nStateID, m_tBreak);
                m_nStateID = -1;
                m_tBreak = false;
            }
        }
        public override void SetAnimatorState(int animationId, bool trigger)
        {
            m_nStateID = animationId;
            m_tBreak = trigger;
            SetAnimatorStateImp();
        }

        /// <summary>
        /// Applies only to a controller that is already loaded, unlike SetSortOrder, which is
        /// stored for when loading finishes.
        /// </summary>
        public void UpdateSortOrder(string sortLayerName, int sortOrder, int layer)
        {
            if (m_ParSysCtrl != null)
            {
                m_ParSysCtrl.UpdateSortInfo(sortLayerName, sortOrder, layer);
            }
        }
    }
}
