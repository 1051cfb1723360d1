/*
 * Runs the game's visual effects: it loads the effect and alarm tables, gives each effect object a
 * unique integer handle, asks a pooled asset loader for its prefab, and tracks live effects until
 * they stop. A play call first resolves the config, choosing the mirrored bundle when asked and
 * refusing bundles that still need downloading (it starts that download). It then allocates an
 * EffectObject, registers it in effList, copies config fields onto it and queues the spawn.
 * OnSpawnAssetFinish attaches the asset only if the handle is still registered; otherwise the
 * asset goes back to its pool. LoadConfigs must run before any play or lookup, because they all
 * read effectInfoDict.
 */
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;
using ConfigData;
using GameState.Effect;
using PoolSystem;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UpdateSystem;

namespace EffectSystem
{
    public class GameEffectMgr : SharedSingletonBehaviour<GameEffectMgr>, IEffectManager, IGameStateListener
    {
        public const float AlarmYOffset = 0.1f;
        public const int ALARMKEY = 10000000;
        /// <summary>
        /// Pool name passed to every AssetPoolLoader call; Awake sets it.
        /// </summary>
        public string poolname;

        /// <summary>
        /// Last handle issued; it is incremented before use, so the first handle is 1 and 0 never
        /// names a live effect.
        /// </summary>
        private static int sEffectTag = 0;

        /// <summary>
        /// Null until LoadConfigs runs; EffectInfoDict lookups before that throw
        /// NullReferenceException.
        /// </summary>
        private RawDataIntDictionary<EffectInfo> effectInfoDict = null;
        public RawDataIntDictionary<EffectInfo> EffectInfoDict
        {
            get
            {
                return effectInfoDict;
            }
        }

        /// <summary>
        /// Built by LoadAlarmConfig; InitConfig is the only other member here that touches it.
        /// </summary>
        private RawDataIntDictionary<alarmconfig> alarmConfig = null;

        /// <summary>
        /// Returns the same number as EffectCount: every registered handle, including effects whose
        /// asset has not arrived yet.
        /// </summary>
        public int EffectObjectCount
        {
            get
            {
                return effList.Count;
            }
        }

        /// <summary>
        /// Live effects keyed by handle. Both allocation paths add entries, ClearEffectHandle
        /// removes them, and every handle-based call looks up here.
        /// </summary>
        private Dictionary<int, EffectObjectBase> effList = null;

        public int EffectCount
        {
            get
            {
                return effList.Count;
            }
        }

        private Transform mThisTransform = null;

        /// <summary>
        /// Static access to the manager's transform, which parents newly created effect objects and
        /// detached ones.
        /// </summary>
        public static Transform Root
        {
            get
            {
                return SharedSingletonBehaviour<GameEffectMgr>.Instance.mThisTransform;
            }
        }

        /// <summary>
        /// Passed as the sync-load argument of every spawn request from PlayEffect_Impl.
        /// </summary>
        public static bool syncLoadFlag = true;
        public static int DefaultEffectLODLevel = 0;

        /// <summary>
        /// Reads data as (key, replaceKey) pairs and points key at the same EffectInfo object as
        /// replaceKey. For example {5, 9} makes effect 5 use effect 9's config. The array must hold
        /// whole pairs. A missing replaceKey is logged and that pair is skipped. Because the object
        /// is shared, per-play fields such as realLoadABName written for one id show up on the
        /// other.
        /// </summary>
        public void ReplaceEffectConfig(int[] data)
        {
            if (data != null)
            {
                for (int i = 0; i < data.Length; i += 2)
                {
                    int key = data[i];
                    int replaceKey = data[i + 1];

                    EffectInfo einfo = this.EffectInfoDict.Get(replaceKey);
                    if (einfo != null)
                    {
                        this.EffectInfoDict.Data[key] = einfo;
                    }
                    else
                    {
                        Debug.LogErrorFormat("can't found EffectConfig {0}", replaceKey);
                    }
                }
            }
        }

        protected override void Awake()
        {
            base.Awake();

            effList = new Dictionary<int, EffectObjectBase>();

            // Reset so handles restart at 1 whenever the manager is rebuilt.
            sEffectTag = 0;

            // Keeps the manager, and every effect parented under it, alive across scene loads.
            DontDestroyOnLoad(gameObject);
            mThisTransform = transform;
            poolname = "[Pool]GameEffect";
        }

        protected override void OnDestroy()
        {
            // Destroys live effects before the singleton base tears down.
            StopAllEffect();
            base.OnDestroy();
        }

        public void StartupApplication()
        {
            // Points the effect object pool at this transform, so pooled objects are kept under
            // the manager.
            ContainerObjectPoolManager.GetEffectObjectPool().TRPoolTransform = this.transform;
        }

        // IGameStateListener impl.
        public void EnterGameState()
        {
        }

        // IGameStateListener impl.
        public void LeaveGameState()
        {
        }

        public void QuitApplication()
        {
        }

        public void LoadConfigs()
        {
            // The alarm table is only constructed, while the effect table is read in full right
            // away.
            LoadAlarmConfig();
            LoadEffectConfig();
        }

        public void LoadAlarmConfig()
        {
            alarmConfig = new RawDataIntDictionary<alarmconfig>("config/rawdata/alarmconfig", alarmconfig.MAXKEY, alarmconfig.SPLITTER, alarmconfig.CRC);
        }

        void LoadEffectConfig()
        {
            effectInfoDict = new RawDataIntDictionary<EffectInfo>("config/rawdata/effectconfig", effectconfig.MAXKEY, effectconfig.SPLITTER, effectconfig.CRC);
            effectInfoDict.ReadAll();
        }

        /// <summary>
        /// Non-mirrored lookup. It fails on an unknown id, an empty bundle name, or a bundle that
        /// still has to be downloaded. On success realLoadABName holds the bundle that
        /// PlayEffect_Impl will load.
        /// </summary>
        bool GetEffectInfo(int id, out EffectInfo info)
        {
            info = EffectInfoDict.Get(id);
            if (info == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(info.assetbundleName))
            {
                return false;
            }

            // realLoadABName lives on the shared config object, so every lookup of this id
            // overwrites it.
            info.realLoadABName = info.assetbundleName;

            // 如果没下载，就不播放
            if (CheckEffectIsNeedDowloadOnly(info.playWhenDownloaded, info.assetbundleName))
                return false;
            return true;
        }

        /// <summary>
        /// Like the overload above, but it prefers mirrorABName when mirrorEffect is set. For
        /// example, mirrorEffect true with an empty mirrorABName falls back to assetbundleName.
        /// </summary>
        bool GetEffectInfo(int id, bool mirrorEffect, out EffectInfo info)
        {
            info = EffectInfoDict.Get(id);
            if (info == null)
            {
                return false;
            }


            string nameToLoad = info.assetbundleName;
            if (mirrorEffect && !string.IsNullOrEmpty(info.mirrorABName))
            {
                nameToLoad = info.mirrorABName;
            }

            // Written before the empty check, so a failed lookup can leave an empty realLoadABName
            // on the config.
            info.realLoadABName = nameToLoad;
            if (string.IsNullOrEmpty(nameToLoad))
            {
                return false;
            }

            // 如果没下载，就不播放
            if (CheckEffectIsNeedDowloadOnly(info.playWhenDownloaded, nameToLoad))
                return false;
            return true;
        }
        #region IEffectManager impl.
        public bool PlayEffect(EffectObjectBase effectObj, IEffectInfo info, byte LODLevel, int layer, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.DESTROY_WITH_EFFECT, EffectObjectBase.DestroyDelegate destroyCallback = null, eABLoadPriority prioriy = eABLoadPriority.HIGHER)
        {
            // info is cast with 'as', so it has to be an EffectInfo.
            return PlayEffect_Impl(effectObj, info as EffectInfo, LODLevel, layer, eventType, destroyCallback, prioriy);
        }
        #endregion 


        /// <summary>
        /// Copies config and callbacks onto the object, then queues the spawn. It returns true once
        /// the request is issued, not when the asset exists; the asset arrives through
        /// OnSpawnAssetFinish.
        /// </summary>
        bool PlayEffect_Impl(EffectObjectBase effectObj, EffectInfo info, byte LODLevel, int layer, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.DESTROY_WITH_EFFECT, EffectObjectBase.DestroyDelegate destroyCallback = null, eABLoadPriority prioriy = eABLoadPriority.HIGHER)
        {
            effectObj.renderLayer = layer;
            effectObj.effectInfo = info;
            effectObj.particleLifeEndEventType = eventType;
            effectObj.destroyHandler = destroyCallback;

            effectObj.soundIdList = info.sound;
            effectObj.soundParam = info.soundParam;

            // Server-destroyed effects start with lifetime 0; every other end event uses the
            // configured lifetime.
            if (eventType == eParticleLifeEndEvent.DESTROY_BY_SERVER)
            {
                effectObj.SetCurrentLifetime(0);
            }
            else
            {
                effectObj.SetCurrentLifetime(info.lifetime);
            }


            // args[0] is always the handle, and args[1] is the material group only when
            // materialGroupID > 0; OnSpawnAssetFinish reads them in this order.
            object[] objs = null;
            if (info.materialGroupID > 0)
            {
                objs = new object[2] { effectObj.Handle, info.materialGroupID };
            }
            else
            {
                objs = new object[1] { effectObj.Handle };
            }

            //spawn物体的优先级 和 异步加载 资源的优先级是不一致的
            AssetPoolLoader.SpawnGameObject(objs, poolname, info.realLoadABName, null, syncLoadFlag, OnSpawnAssetFinish, null, prioriy);
            return true;
        }

        public bool PlayEffect(int id, byte LODLevel, int layer = 0, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.DESTROY_WITH_EFFECT, EffectObjectBase.DestroyDelegate destroyCallback = null, eABLoadPriority prioriy = eABLoadPriority.HIGHER)
        {
            EffectObject obj;
            // The created object is discarded, and only the success flag is returned.
            bool ret = PlayEffect(out obj, id, LODLevel, layer, eventType, destroyCallback, prioriy);
            if (ret)
            {
                return true;
            }

            return false;
        }

        public bool PlayEffect(out EffectObject effectObj, int id, bool flipX, byte LODLevel = 0, int layer = 0, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.DESTROY_WITH_EFFECT, EffectObjectBase.DestroyDelegate destroyCallback = null, eABLoadPriority prioriy = eABLoadPriority.HIGHER)
        {
            // mirrorEffect is passed as !flipX, so flipX false loads the mirror bundle when one is
            // configured. The object is poolable.
            EffectInfo info = AllocEffectObject(id, !flipX, true, out effectObj) as EffectInfo;
            if (info == null)
            {
                return false;
            }

            eEffectForwardType mirrorType = (eEffectForwardType)info.GetMirrorType();
            if (PlayEffect_Impl(effectObj, info, LODLevel, layer, eventType, destroyCallback, prioriy))
            {
                //如果是镜像效果。。。
                if (mirrorType != eEffectForwardType.NONE)
                {
                    Transform Ts = effectObj.transform;
                    Vector3 scale = Ts.localScale;
                    Vector3 angle = Ts.localEulerAngles;

                    //公式计算
                    switch (mirrorType)
                    {
                        // For example, RightFlipZ with flipX false negates scale.z and adds 180°
                        // to the Y angle, while flipX true changes nothing. The Left variants do
                        // the reverse, and Right/Left only rotate.
                        case eEffectForwardType.RightFlipZ:
                            {
                                scale.z *= flipX ? 1 : -1;
                                angle.y += flipX ? 0 : 180;
                                break;
                            }
                        case eEffectForwardType.LeftFlipZ:
                            {
                                scale.z *= flipX ? -1 : 1;
                                angle.y += flipX ? 180 : 0;
                                break;
                            }
                        case eEffectForwardType.Right:
                            {
                                angle.y += flipX ? 0 : 180;
                                break;
                            }
                        case eEffectForwardType.Left:
                            {
                                angle.y += flipX ? 180 : 0;
                                break;
                            }
                    }

                    // Applied to the effect object's own transform right after the spawn request,
                    // so it does not wait for the asset.
                    Ts.localScale = scale;
                    Ts.localEulerAngles = angle;
                }
                return true;
            }

            return false;
        }

        public bool PlayEffect(out EffectObject effectObj, int id, byte LODLevel, int layer = 0, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.DESTROY_WITH_EFFECT, EffectObjectBase.DestroyDelegate destroyCallback = null, eABLoadPriority prioriy = eABLoadPriority.HIGHER)
        {
            // Non-mirrored lookup with a poolable object.
            EffectInfo info = AllocEffectObject(id, true, out effectObj) as EffectInfo;
            if (info == null)
            {
                return false;
            }

            if (PlayEffect_Impl(effectObj, info, LODLevel, layer, eventType, destroyCallback, prioriy))
            {
                return true;
            }

            return false;
        }

        public bool PlayEffect(out EffectObject effectObj, int id, byte LODLevel, Vector3 pos, int layer = 0, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.DESTROY_WITH_EFFECT, EffectObjectBase.DestroyDelegate destroyCallback = null, eABLoadPriority prioriy = eABLoadPriority.HIGHER)
        {
            if (PlayEffect(out effectObj, id, LODLevel, layer, eventType, destroyCallback, prioriy))
            {
                // Placed right after the spawn is queued, whether or not the asset has loaded yet.
                effectObj.transform.position = pos;
                return true;
            }

            return false;
        }

        public bool PlayEffect(out EffectObject effectObj, int id, byte LODLevel, Vector3 pos, Quaternion rot, int layer = 0, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.DESTROY_WITH_EFFECT, EffectObjectBase.DestroyDelegate destroyCallback = null, eABLoadPriority prioriy = eABLoadPriority.HIGHER)
        {
            if (PlayEffect(out effectObj, id, LODLevel, layer, eventType, destroyCallback, prioriy))
            {
                effectObj.transform.SetPositionAndRotation(pos, rot);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Spawn callback. If the handle is no longer registered because the effect was stopped
        /// meanwhile, a delivered asset is despawned back to its pool. If the handle is live but no
        /// asset came, the effect is destroyed.
        /// </summary>
        private void OnSpawnAssetFinish(object[] args, PooledAsset asset)
        {
            int handle = (int)args[0];
            EffectObjectBase eobj = null;
            if (GameEffectMgr.Instance.FindEffect(handle, out eobj))
            {
                if (asset != null)
                {
                    eobj.SpawnAssetFinish(handle, asset);
                    if (args.Length > 1)
                    {
                        int groupID = (int)args[1];
                        if (groupID > 0)
                        {
                            // Expects the prefab to carry MaterialGroupSwitcher whenever the
                            // config names a group.
                            MaterialGroupSwitcher mgs = asset.GetComponent<MaterialGroupSwitcher>();
                            mgs.Apply(groupID);
                        }
                    }
                }
                else
                {
                    eobj.DestroyEffect();
                }
            }
            else
            {
                if (asset != null)
                {
                    asset.transform.gameObject.GetComponent<PooledAsset>().Despawn();
                }
            }
        }

        public void SetAnimationState(int handle, int nStateID, bool tBreak)
        {
            EffectObjectBase eobj = null;
            // Unknown or already stopped handles are ignored.
            if (GameEffectMgr.Instance.FindEffect(handle, out eobj))
            {
                eobj.SetAnimatorState(nStateID, tBreak);
            }
        }

        public void StopEffect(int handle)
        {
            EffectObjectBase eobj = null;
            if (GameEffectMgr.Instance.FindEffect(handle, out eobj))
            {
                eobj.DestroyEffect();
            }
        }

        /// <summary>
        /// Waits using a cached WaitForSeconds, then stops by handle, so an effect stopped in the
        /// meantime is just ignored. The coroutine runs on the manager and ends if the manager is
        /// destroyed.
        /// </summary>
        IEnumerator StopEffect_Impl(int handle, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            StopEffect(handle);
        }

        public void StopEffect(int handle, float delay)
        {
            StartCoroutine(StopEffect_Impl(handle, delay));
        }

        public void SleepEffect(int handle, bool DetachOnRemove = false)
        {
            EffectObjectBase eobj = null;
            // Unknown handles are ignored.
            if (FindEffect(handle, out eobj))
            {
                eobj.RequestSleep(DetachOnRemove);
            }
        }

        public bool FindEffect(int handle, out EffectObjectBase obj)
        {
            return effList.TryGetValue(handle, out obj);
        }

        /// <summary>
        /// Collects objects into a separate list before destroying them, so effList is not being
        /// enumerated while DestroyEffect runs.
        /// </summary>
        public void StopAllEffect()
        {
            List<EffectObjectBase> tmpList = new List<EffectObjectBase>();
            foreach (var obj in effList)
            {
                EffectObjectBase eobj = obj.Value;
                // Unity's bool conversion is also false for destroyed objects, which are skipped.
                if (eobj)
                {
                    tmpList.Add(eobj);
                }
            }

            for (int i = 0; i < tmpList.Count; i++)
            {
                tmpList[i].DestroyEffect();
            }
        }

        /// <summary>
        /// Only unregisters the handle; the object itself is left alone.
        /// </summary>
        public void ClearEffectHandle(int handle)
        {
            effList.Remove(handle);
        }

        /// <summary>
        /// Uses the same counter as AllocEffectObject_Impl, so handles stay unique across both
        /// paths. It stores with the indexer rather than Add.
        /// </summary>
        public T CreateEffect<T>(int id) where T : EffectObjectBase
        {
            int handle = ++sEffectTag; //handle从1开始.
            T obj = EffectObjectBase.CreateEffect<T>(handle, id);
            obj.transform.SetParent(mThisTransform);
            obj.transform.localRotation = Quaternion.identity;
            effList[handle] = obj;
            return obj;
        }

        /// <summary>
        /// Builds a bare GameObject with an EffectObject under the manager. The id argument does
        /// not affect it, and the effect pool uses it as the factory.
        /// </summary>
        private EffectObject NewEffectObject(int id)
        {
            GameObject go = new GameObject();
            go.transform.SetParent(mThisTransform);
            go.transform.localRotation = Quaternion.identity;
            return go.AddComponent<EffectObject>();
        }

        /// <summary>
        /// On a failed config lookup, no handle is consumed and obj is null.
        /// </summary>
        public IEffectInfo AllocEffectObject(int effectID, bool isPoolable, out EffectObject obj)
        {
            EffectInfo info;
            if (GetEffectInfo(effectID, out info))
            {
                obj = AllocEffectObject_Impl(effectID, isPoolable);
                return info;
            }

            obj = null;
            return null;
        }

        public IEffectInfo AllocEffectObject(int effectID, bool mirrorEffect, bool isPoolable, out EffectObject obj)
        {
            EffectInfo info;
            if (GetEffectInfo(effectID, mirrorEffect, out info))
            {
                obj = AllocEffectObject_Impl(effectID, isPoolable);
                return info;
            }

            obj = null;
            return null;
        }

        /// <summary>
        /// Takes the next handle and gets an object either freshly built (tagged PoolID_None so it
        /// is not pooled) or from the effect pool under key 0. It then registers the object.
        /// Dictionary.Add throws if the handle is already present.
        /// </summary>
        protected EffectObject AllocEffectObject_Impl(int id = 0, bool isPoolable = true)
        {
            int handle = ++sEffectTag;

            EffectObject effObj = null;
            TransformIntKeyPool pool = ContainerObjectPoolManager.GetEffectObjectPool();
            if (!isPoolable)
            {
                effObj = NewEffectObject(id);
                effObj.poolID = PoolDefines.PoolID_None;
            }
            else
            {
                effObj = pool.Spawn(0, NewEffectObject);
                // Pooled objects may carry a userID from earlier use, so it is cleared before
                // reuse.
                effObj.userID = null;
            }
            effObj.Handle = handle;
            effList.Add(handle, effObj);

            return effObj;
        }

        public EffectObject PlayUIEffect(int id, Transform paren, bool isWorldPosStays = true, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.DESTROY_WITH_EFFECT, EffectObjectBase.DestroyDelegate destroyCallback = null, eABLoadPriority prioriy = eABLoadPriority.HIGHER)
        {
            EffectObject effObj = null;
            // Non-pooled, non-mirrored allocation.
            EffectInfo info = AllocEffectObject(id, false, out effObj) as EffectInfo;

            if (info == null)
            {
                return null;
            }

            // UI effects always load at EFFECT_MAX_LOD on layer 0, then move under paren at its
            // local origin.
            if (PlayEffect_Impl(effObj, info, SceneDefault.EFFECT_MAX_LOD, 0, eventType, destroyCallback, prioriy))
            {
                effObj.transform.SetParent(paren, isWorldPosStays);
                effObj.transform.localRotation = Quaternion.identity;
                effObj.transform.localPosition = Vector3.zero;
                // Adds SortOrderedRenderAgent only once, even when an object is reused.
                if (effObj.GetComponent<SortOrderedRenderAgent>() == null)
                {
                    effObj.gameObject.AddComponent<SortOrderedRenderAgent>();
                }
                return effObj;
            }

            return null;
        }

        public EffectObject PlayUIEffectEx(int id, Transform paren, string sortLayerID, int sortOrder, int layer, bool keepWorldPosition = true, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.DESTROY_WITH_EFFECT, EffectObjectBase.DestroyDelegate destroyCallback = null, eABLoadPriority prioriy = eABLoadPriority.HIGHER)
        {
            EffectObject effObj = null;
            EffectInfo info = AllocEffectObject(id, false, out effObj) as EffectInfo;
            if (info == null)
            {
                return null;
            }

            // Negative layers are clamped to 0.
            if (layer < 0)
            {
                layer = 0;
            }

            // Sort order is applied before the spawn request is issued.
            effObj.SetSortOrder(sortLayerID, sortOrder, layer);

            if (PlayEffect_Impl(effObj, info, SceneDefault.EFFECT_MAX_LOD, layer, eventType, destroyCallback, prioriy))
            {
                effObj.transform.SetParent(paren, keepWorldPosition);
                effObj.transform.localRotation = Quaternion.identity;
                effObj.transform.localPosition = Vector3.zero;
                return effObj;
            }

            return null;
        }

        public void Detaching(Transform tr)
        {
            // Returns a transform to the manager's root, keeping its world position and resetting
            // its local rotation.
            tr.SetParent(mThisTransform, true);
            tr.transform.localRotation = Quaternion.identity;
        }

        /// <summary>
        /// 返回被加载的资源（如果是未下载的资源，则返回null）
        /// </summary>
        /// <param name="effectID"></param>
        /// <returns></returns>
        public string Preload(int effectID)
        {
            // Returns the bundle name only when a preload is issued. A bundle that still needs
            // downloading starts downloading and yields null, as does an unknown id.
            EffectInfo info = EffectInfoDict.Get(effectID);
            if (info != null)
            {
                if (CheckEffectIsNeedDowloadOnly(info.playWhenDownloaded, info.assetbundleName))
                    return null;
                AssetPoolLoader.Preload(poolname, info.assetbundleName, null);
                return info.assetbundleName;
            }
            return null;
        }

        public void SetCache(int effectID, bool markCache)
        {
            EffectInfo info = EffectInfoDict.Get(effectID);
            if (info != null)
            {
                // Unknown ids are ignored.
                AssetPoolLoader.SetCache(poolname, info.assetbundleName, null, markCache);
            }
        }

        public void ApplyLocalTransform(int id, Transform trans)
        {
            // The id must exist. Both arrays are read as x, y, z, and the rotation is Euler
            // degrees.
            EffectInfo info = EffectInfoDict.Get(id);
            if (info.localPosition != null)
            {
                trans.localPosition = new Vector3(info.localPosition[0], info.localPosition[1], info.localPosition[2]);
            }

            if (info.localRotation != null)
            {
                trans.localRotation = Quaternion.Euler(new Vector3(info.localRotation[0], info.localRotation[1], info.localRotation[2]));
            }
        }

        #region IEffectManager impl.
        public bool FindEffectByUserID(IObjectLookupItem cc, string guid, int index, out EffectObjectBase obj)
        {
            // Builds the user id from the lookup item, guid and index, then scans for it.
            return FindEffectByUserID(EffectSystemLocator.GenerateUserID(cc, guid, index), out obj);
        }

        /// <summary>
        /// Linear scan over every live effect; the first match wins.
        /// </summary>
        protected bool FindEffectByUserID(string userID, out EffectObjectBase obj)
        {
            foreach (var kvp in effList)
            {
                if (kvp.Value.userID == userID)
                {
                    obj = kvp.Value;
                    return true;
                }
            }

            obj = null;
            return false;
        }
        #endregion

        public void InitConfig()
        {
            // A table that has not been created yet is skipped.
            if (effectInfoDict != null)
            {
                effectInfoDict.Get(0, false);
            }
            if (alarmConfig != null)
            {
                alarmConfig.Get(0, false);
            }
        }

        /// <summary>
        /// Returns true when the bundle still has to be downloaded, after starting that download;
        /// callers then refuse to play or preload it. playWhenDownloaded true skips the check
        /// altogether.
        /// </summary>
        protected bool CheckEffectIsNeedDowloadOnly(bool playWhenDownLoad, string abName)
        {
            if (playWhenDownLoad)
            {
                return false;
            }
            AssetBundleInfo abInfo = null;
            bool needDownload = false;
            var url = AssetBundleCacheManager.Instance.SearchAssetbundleURL(abName, out needDownload, out abInfo);
            if (needDownload)
                WWWLoader.Instance.StartDownload(abInfo, url, (sbyte)5, true, null);
            return needDownload;
        }

        #region IEffectManager impl.
        public IEffectInfo GetEffectInfo(int effectID)
        {
            return EffectInfoDict.Get(effectID);
        }

        public void SetEffectGroupID(int handle, string groupID)
        {
            // Null or empty group ids are ignored, so an effect can never join the "empty" group.
            if (string.IsNullOrEmpty(groupID))
            {
                return;
            }

            EffectObjectBase effObj;
            if (effList.TryGetValue(handle, out effObj))
            {
                effObj.groupID = groupID;
            }
        }

        public void StopEffectByGroupID(string groupID)
        {
            if (string.IsNullOrEmpty(groupID))
            {
                return;
            }

            // Handles are gathered first and stopped afterwards, then the pooled list is recycled.
            var handles = Pools.ListPool<int>.Get();
            foreach (var effObj in effList)
            {
                if (effObj.Value.groupID == groupID)
                {
                    handles.Add(effObj.Key);
                }
            }

            foreach (var handle in handles)
            {
                StopEffect(handle);
            }

            Pools.ListPool<int>.Recycle(handles);
        }
        #endregion
    }
}
