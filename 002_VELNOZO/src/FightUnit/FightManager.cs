/*
 * Runs a battle scene: it places and tracks entities, hole places and effects, drives the fight
 * camera, and turns mouse input into touch events for a caller. Entities created through
 * EntityManager are kept in fightEntities by GUID, so later calls (removal, selection, troop
 * display, hit tests) look them up there. Touch handling runs only while registered: Update polls
 * mouse button 0, hit-tests holes and entities, drags a selected entity along planeCollider and
 * reports (guid, event type, hole id) through one callback. A troop sprite atlas is built from
 * asynchronously loaded configs, with a load ID so that stale results are ignored. FightStage
 * crossfades stage prefabs and animates global shader values for a dot light, a mask and the scene
 * color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ConfigData;
using UnityEngine;
using Common;
using GameCore;
using HedgehogTeam.EasyTouch;
using DG.Tweening;

using AssetBundleSystem.Loader;
using AssetBundleSystem;
using EffectSystem;
using EntitySystem;



namespace FightUnit
{
    public class FightManager : SharedSingletonBehaviour<FightManager>
    {
        /// <summary>
        /// Filled in the scene and indexed by ID in Awake; SetSelectMask and RayHole walk this list
        /// directly.
        /// </summary>
        public List<FightHolePlace> fightHolePlaces = new List<FightHolePlace>();
        public FightCamera fightCamera;
        public FightStage fightStage;
        public FightStage fightSubStage;

        public Transform entityWorld;

        public MeshCollider planeCollider;

        /// <summary>
        /// Only gates the mouse polling in Update; RegisterEasyTouch and UnRegisterEasyTouch just
        /// flip it.
        /// </summary>
        protected bool m_RegisterEasyTouch = false;
        /// <summary>
        /// Receives (entity GUID or -1, EasyTouch event type as int, hit hole ID or -1).
        /// </summary>
        protected Action<int, int, int> m_OnTouchEvent;


        /// <summary>
        /// Entities owned by this scene, keyed by GUID; Dictionary.Add in AddEntity and Add3DEntity
        /// throws if a GUID is already present.
        /// </summary>
        protected Dictionary<int, Entity> fightEntities = new Dictionary<int, Entity>();
        protected Dictionary<int, FightHolePlace> m_FightHolePlaces = new Dictionary<int, FightHolePlace>();

        /// <summary>
        /// Entity being dragged; set by SetSelectEntity, moved in OnTouchDown, reported and cleared
        /// in OnTouchUp.
        /// </summary>
        protected Entity m_SelectEntity = null;
        private bool m_IsTouching = false;
        public bool LookAtCamera = false;
        AssetBundlePreLoadCache assetBundlePreLoadCache = new AssetBundlePreLoadCache();
        /// <summary>
        /// Static counter shared by all instances; each GenDynamicAltlas call takes the next value
        /// as the current load ID.
        /// </summary>
        private static int s_loadID = 0;

        protected DynamicAltlas m_DynamicAltlas = new DynamicAltlas();
        public TroopConfig troopConfig = new TroopConfig();
        protected Dictionary<string, TroopsSpriteConfig> m_LoadTroopsSpriteCfgs = new Dictionary<string, TroopsSpriteConfig>();
        protected Action<int> m_OnGenDynamicAltlasFinish;
        protected int m_loadNun = 0;
        protected int m_totalLoadNun = 0;
        /// <summary>
        /// ID of the atlas load whose results are still wanted; ReleaseDynamicAltlas bumps it so
        /// callbacks of an older load no longer match.
        /// </summary>
        protected int s_curLoadID = 0;
        /// <summary>
        /// Config assets retained while an atlas load is in progress, released once the atlas is
        /// built or a new load starts.
        /// </summary>
        protected List<IAssetRef> assetRefs = new List<IAssetRef>();
        public static FightManager GetInstance()
        {
            return FightManager.Instance;
        }

        /// <summary>
        /// Registers every hole place by ID after initialising it; two holes with the same ID make
        /// Dictionary.Add throw here.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            foreach (var place in fightHolePlaces)
            {
                place.Init();
                m_FightHolePlaces.Add(place.ID, place);
            }
        }


        /// <summary>
        /// Creates an entity through EntityManager, parents it under entityWorld, places it at the
        /// world position, starts the given animation and records it by GUID so the other methods
        /// here can find it.
        /// </summary>
        public Entity AddEntity(int modelId, int[] slots, Vector3 pos, bool flipX, int animID, float scale = 1.0f, Action onLoadFinish = null)
        {
            Entity entity = EntityManager.Instance.AddEntity(modelId, slots,
                "ITBuilding", scale, false, onLoadFinish);
            entity.SetFlipX(flipX);
            entity.SetParent(entityWorld, false);
            entity.transform.position = pos;
            entity.RunAnimator(animID);
            fightEntities.Add(entity.GUID, entity);
            return entity;
        }

        /// <summary>
        /// Same as AddEntity for 3D models, but rotation comes from Euler angles and scale is set
        /// as local scale.
        /// </summary>
        public Entity Add3DEntity(int modelId, Vector3 pos, Vector3 rot, Vector3 scale, Action<int> callback = null)
        {
            Entity entity = EntityManager.Instance.Add3DEntity(modelId, callback);
            entity.SetParent(entityWorld, false);
            entity.transform.position = pos;
            entity.transform.rotation = Quaternion.Euler(rot);
            entity.transform.localScale = scale;
            fightEntities.Add(entity.GUID, entity);
            return entity;
        }

        /// <summary>
        /// Unknown GUIDs are ignored, so only entities added through this class are removed from
        /// EntityManager.
        /// </summary>
        public void RemoveEntity(int guid)
        {
            if (fightEntities.ContainsKey(guid))
            {
                fightEntities.Remove(guid);
                EntityManager.Instance.RemoveEntity(guid);
            }
        }

        [APILevel(15, "资源预加载", null)]
        public void PreLoadAssetArray(string poolName, List<string> assetBundleNames, Action callback, int priority)
        {
            assetBundlePreLoadCache.Load(poolName, assetBundleNames, callback, priority);
        }

        /// <summary>
        /// Collects the asset bundle names of the given effects and sounds and preloads them into
        /// one pool; unknown effect IDs and sounds that are missing or that IsCanPlay rejects are
        /// skipped.
        /// </summary>
        [APILevel(15, "资源预加载", null)]
        public void PreLoadEffect(string poolName, int[] effectID, int[] soundIDs, Action callback, int priority)
        {
            AssetBundlePreLoadReq loadRequest = new AssetBundlePreLoadReq();
            List<string> assetBundleNames = new List<string>();
            for (var i = 0; i < effectID.Length; i++)
            {
                var effectInfo = GameEffectMgr.Instance.EffectInfoDict.Get(effectID[i]);

                if (effectInfo != null)
                {
                    string effectAssetBundleName = effectInfo.assetbundleName;
                    assetBundleNames.Add(effectAssetBundleName);
                }
            }
            for (var i = 0; i < soundIDs.Length; i++)
            {
                soundconfig soundCfg = AudioMixerManager.Instance.GetSoundCfgBySoundId(soundIDs[i]);
                if (soundCfg != null && soundCfg.IsCanPlay())
                {
                    string soundAssetBundleName = soundCfg.GetAssetBundleName();
                    assetBundleNames.Add(soundAssetBundleName);
                }
            }
            assetBundlePreLoadCache.Load(poolName, assetBundleNames, callback, priority);
        }

        [APILevel(15, "资源预加载", null)]
        public void CleanCache()
        {
            assetBundlePreLoadCache.Clean();
        }

        /// <summary>
        /// Returns the effect handle, or -1 when the effect manager could not play it; the given
        /// scale multiplies the effect's own scale per axis.
        /// </summary>
        public int PlayEffect(int effectID, Vector3 pos, bool Left, Vector3 scale)
        {
            if (EffectSystemLocator.effectManager.PlayEffect(out EffectObject effectObj, effectID, Left,
                            (byte)EffectObjectBase.eEffectPlayer.Immediately, 0, eParticleLifeEndEvent.reset))
            {
                effectObj.transform.position = pos;
                effectObj.transform.localScale = Vector3.Scale(effectObj.transform.localScale, scale);
                return effectObj.Handle;
            }
            return -1;
        }

        /// <summary>
        /// Parents the effect to the fight camera so it moves with the view; offsetPos is local to
        /// the camera and rotation is reset to match it.
        /// </summary>
        public int PlayCameraEffect(int effectID, Vector3 offsetPos, bool Left, Vector3 scale)
        {
            if (EffectSystemLocator.effectManager.PlayEffect(out EffectObject effectObj, effectID, Left,
                            (byte)EffectObjectBase.eEffectPlayer.Immediately, 0, eParticleLifeEndEvent.reset))
            {
                effectObj.transform.SetParent(fightCamera.camera.transform);
                effectObj.transform.localRotation = Quaternion.identity;
                effectObj.transform.localPosition = offsetPos;
                effectObj.transform.localScale = Vector3.Scale(effectObj.transform.localScale, scale);
                return effectObj.Handle;
            }
            return -1;
        }

        /// <summary>
        /// Moves the effect from srcPos to endPos with the given parameters; on collision the
        /// callback gets the hit point and the effect is then put to sleep. Unlike PlayEffect,
        /// scale replaces the effect's local scale instead of multiplying it.
        /// </summary>
        public int PlayMoveEffect(int effectID, int[] param, Vector3 srcPos, Vector3 endPos, Action<Vector3> onFinish, Vector3 scale)
        {
            if (EffectSystemLocator.effectManager.PlayEffect(out EffectObject effectObj, effectID,
                   (byte)EffectObjectBase.eEffectPlayer.Immediately, 0, eParticleLifeEndEvent.reset))
            {
                effectObj.transform.localScale = scale;
                var moveObj= EffectMoveCreator.Create(effectObj, param.ToList(), srcPos, endPos);
                moveObj.onCollision = (vec) =>
                {
                    onFinish?.Invoke(vec);
                    GameEffectMgr.Instance.SleepEffect(effectObj.Handle, false);
                };
                moveObj.Run();
                return effectObj.Handle;
            }
            return -1;
        }

        /// <summary>
        /// Stops touch polling, drops any drag and destroys both stages; with removeAllEntity false
        /// the entities and hole places stay as they are.
        /// </summary>
        public void ClearStage(bool removeAllEntity = true)
        {
            UnRegisterEasyTouch();
            m_SelectEntity = null;
            fightStage.DoDestroy();
            fightSubStage.DoDestroy();
            if (removeAllEntity)
            {
                foreach (var place in fightHolePlaces)
                {
                    place.gameObject.SetActive(false);
                }
                // Removal from EntityManager happens while iterating, and the dictionary itself is
                // cleared only afterwards, because removing keys inside the foreach would break
                // enumeration.
                foreach (var it in fightEntities)
                {
                     EntityManager.Instance.RemoveEntity(it.Key);
                }
                fightEntities.Clear();
            }
        }
        /// <summary>
        /// Hides all holes and removes every tracked entity, leaving stages and touch state
        /// untouched.
        /// </summary>
        public void CleanEntity()
        {
            foreach (var place in fightHolePlaces)
            {
                place.gameObject.SetActive(false);
            }
            foreach (var it in fightEntities)
            {
                EntityManager.Instance.RemoveEntity(it.Key);
            }
            fightEntities.Clear();
        }
        /// <summary>
        /// Each hole is enabled and shown only if its ID appears in maskIndexs; an empty array
        /// hides every hole. Example: holes 1, 2, 3 with mask {2} leaves only hole 2 active.
        /// </summary>
        public void SetSelectMask(int[] maskIndexs)
        {
            foreach (var place in fightHolePlaces)
            {
                bool enableSelect = false;
                for (int i = 0; i < maskIndexs.Length; ++i)
                {
                    if (maskIndexs[i] == place.ID)
                    {
                        enableSelect = true;
                        break;
                    }
                }
                place.enableSelect = enableSelect;
                place.gameObject.SetActive(enableSelect);
            }
        }

        /// <summary>
        /// Starts a drag from code: the entity jumps to where the current mouse ray meets
        /// planeCollider, OnTouchDown then keeps moving it and OnTouchUp reports its GUID. An
        /// unknown GUID changes nothing.
        /// </summary>
        public void SetSelectEntity(int guid)
        {
            Entity entity;
            if (fightEntities.TryGetValue(guid, out entity))
            {
                m_IsTouching = true;
                m_SelectEntity = entity;
                Vector3 itemPos = fightCamera.GetRayPosition(planeCollider, Input.mousePosition);
                m_SelectEntity.ThisTransform.position = itemPos;
            }
        }

        /// <summary>
        /// The callback is replaced on register and cleared on unregister, so only one listener
        /// receives touch events at a time.
        /// </summary>
        public void RegisterTouch(bool register, Action<int, int, int> onEvent)
        {
            if (register)
            {
                m_OnTouchEvent = onEvent;
                RegisterEasyTouch();
            }
            else
            {
                m_OnTouchEvent = null;
                UnRegisterEasyTouch();
            }
        }

        /// <summary>
        /// Points the camera at the hole's position plus the two offsets; an index with no hole
        /// releases the camera target and aim instead. The return value comes straight from the
        /// camera call.
        /// </summary>
        public float FocusHolePlace(int index,
             Vector3 targetOffset, Vector3 aimOffset,
             float targetMoveSpeed, int targetEase, int aimEase)
        {
            FightHolePlace place;
            if (m_FightHolePlaces.TryGetValue(index, out place))
            {
                Vector3 targetPos = place.transform.position + targetOffset;
                return fightCamera.SetTargetAndAim(targetPos, place.transform.position + aimOffset,
                    targetMoveSpeed, (Ease)targetEase, (Ease)aimEase);
            }
            else
            {
                return fightCamera.ReleaseTargetAndAim(targetMoveSpeed, (Ease)targetEase, (Ease)aimEase);
            }
        }

        /// <summary>
        /// The int ease arguments are cast to DOTween's Ease enum, so they must be valid Ease
        /// values.
        /// </summary>
        public float Focus(
            Vector3 targetPos, Vector3 aimPos,
            float targetMoveSpeed, int targetEase, int aimEase)
        {
            return fightCamera.SetTargetAndAim(targetPos, aimPos,
                targetMoveSpeed, (Ease)targetEase, (Ease)aimEase);
        }

        /// <summary>
        /// Unity reports GetMouseButton as true on the frame of GetMouseButtonDown too, so on the
        /// first frame OnTouchStart and then OnTouchDown both run.
        /// </summary>
        void Update()
        {
            if (m_RegisterEasyTouch)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    OnTouchStart(Input.mousePosition);
                }
                if (Input.GetMouseButton(0))
                {
                    OnTouchDown(Input.mousePosition);
                }
                if (Input.GetMouseButtonUp(0))
                {
                    OnTouchUp(Input.mousePosition);
                }
            }
        }

        public void RegisterEasyTouch()
        {
            if (!m_RegisterEasyTouch)
            {
                m_RegisterEasyTouch = true;
            }
        }

        public void UnRegisterEasyTouch()
        {
            if (m_RegisterEasyTouch)
            {
                m_RegisterEasyTouch = false;
            }
        }
        /// <summary>
        /// Sets the touching flag before anything else, so OnTouchUp still fires later even when no
        /// entity was hit. Holes under the pointer are highlighted first; when an entity is already
        /// selected by SetSelectEntity, no hit test or start event follows.
        /// </summary>
        void OnTouchStart(Vector2 sreenPos)
        {
            m_IsTouching = true;
            int hitHoleID = RayHole(sreenPos, true);
            if (m_SelectEntity != null) return;
            Entity selectEntity = null;
            Vector3 item2DPos = Vector3.zero;
            List<int> noneExistDynamic = new List<int>();
            // The first entity whose RayHit accepts the touch wins; entries that compare null
            // (destroyed Unity objects) are gathered for removal.
            foreach (var it in fightEntities)
            {
                Entity entity = it.Value;
                if (entity == null)
                {
                    noneExistDynamic.Add(it.Key);
                    continue;
                }
                item2DPos = fightCamera.GetTouchToWorldPoint(sreenPos, entity.ThisTransform.position);
                if (entity.RayHit(item2DPos, fightCamera.camera.ScreenPointToRay(sreenPos)))
                {
                    selectEntity = entity;
                    break;
                }
            }
            // Stale entries are removed after the loop because changing the dictionary during
            // foreach would throw.
            if (noneExistDynamic.Count > 0)
            {
                foreach (var item in noneExistDynamic)
                {
                    fightEntities.Remove(item);
                }
            }
            // A start event is sent only when an entity was hit; the hole ID is -1 if no hole is
            // under the pointer.
            if (!ReferenceEquals(selectEntity, null))
            {
                int guid = selectEntity.GUID;
                Debug.LogFormat(" EasyTouch  {0} {1} {2}", guid, EasyTouch.EvtType.On_TouchStart, hitHoleID);
                m_OnTouchEvent?.Invoke(guid, (int)EasyTouch.EvtType.On_TouchStart, hitHoleID);
            }
        }

        /// <summary>
        /// Ignored unless a touch began; keeps hole highlights in step with the pointer and drags
        /// any selected entity across planeCollider.
        /// </summary>
        void OnTouchDown(Vector2 sreenPos)
        {
            if (!m_IsTouching)
            {
                return;
            }
            RayHole(sreenPos, true);

            if (m_SelectEntity != null)
            {
                m_SelectEntity.ThisTransform.position = fightCamera.GetRayPosition(planeCollider, sreenPos);
            }
        }

        /// <summary>
        /// Always sends a touch-up event once a touch began: the GUID is that of the dragged entity
        /// or -1. Hole highlights are cleared by passing false to RayHole, and the selection is
        /// dropped.
        /// </summary>
        void OnTouchUp(Vector2 sreenPos)
        {
            if (!m_IsTouching)
            {
                return;
            }

            m_IsTouching = false;
            int hitHoleID = RayHole(sreenPos, false);
            int guid = -1;
            Vector3 itemPos = Vector3.zero;
            if (m_SelectEntity != null)
            {
                guid = m_SelectEntity.GUID;
                m_SelectEntity.ThisTransform.position = fightCamera.GetRayPosition(planeCollider, sreenPos);
            }
            m_SelectEntity = null;
            Debug.LogFormat(" EasyTouch  {0} {1} {2}", guid, EasyTouch.EvtType.On_TouchUp, hitHoleID);
            m_OnTouchEvent?.Invoke(guid, (int)EasyTouch.EvtType.On_TouchUp, hitHoleID);

        }
        /// <summary>
        /// Returns the GUIDs of all entities under the screen point, not just the first one;
        /// without a camera the list is empty. Null entities are skipped but, unlike OnTouchStart,
        /// not removed.
        /// </summary>
        public List<int> RayHitEntity(Vector2 sreenPos)
        {
            Vector3 item2DPos = Vector3.zero;
            List<int> result = new List<int>();
            if (fightCamera == null)
            {
                return result;
            }
            foreach (var it in fightEntities)
            {
                Entity entity = it.Value;
                if (entity == null || entity.ThisTransform == null)
                {
                    continue;
                }
                item2DPos = fightCamera.GetTouchToWorldPoint(sreenPos, entity.ThisTransform.position);
                if (entity.RayHit(item2DPos, fightCamera.camera.ScreenPointToRay(sreenPos)))
                {
                    result.Add(entity.GUID);
                }
            }
            return result;
        }
        /// <summary>
        /// Sets each hole's Select flag and returns the ID of the last hole in list order that the
        /// point hits, or -1. With showEffect false every hole ends up unselected even when hit.
        /// </summary>
        int RayHole(Vector3 screenPos, bool showEffect)
        {
            int hitHoleID = -1;
            foreach (var hole in fightHolePlaces)
            {
                Vector3 position = fightCamera.GetTouchToWorldPoint(screenPos, hole.ThisTransform.position);
                if (hole.Ray(position))
                {
                    hitHoleID = hole.ID;
                    hole.Select = showEffect;
                }
                else
                {
                    hole.Select = false;
                }
            }
            return hitHoleID;
        }

        /// <summary>
        /// Only one atlas load runs at a time: while a callback is pending, a new request gets -1
        /// at once. Otherwise refs left from the last load are released, a fresh load ID is taken
        /// and every config is requested with the key {bundle name, load ID as string}.
        /// </summary>
        [APILevel(170, "军阵-创建图集", null)]
        public void GenDynamicAltlas(string[] troopsSpriteAbNames, Action<int> onFinish)
        {
            if (m_OnGenDynamicAltlasFinish == null)
            {
                foreach (var assetRef in assetRefs)
                {
                    assetRef.Release();
                }
                assetRefs.Clear();
                ++s_loadID;
                s_curLoadID = s_loadID;
                m_OnGenDynamicAltlasFinish = onFinish;
                m_LoadTroopsSpriteCfgs.Clear();
                m_loadNun = 0;
                m_totalLoadNun = troopsSpriteAbNames.Length;

                foreach (var assetbundleName in troopsSpriteAbNames)
                {
                    object[] key = new string[2] { assetbundleName, s_curLoadID.ToString() };
                    AssetLoader.LoadAsset<TroopsSpriteConfig>(key, assetbundleName, null, true, 0, OnTroopsSpriteConfigLoadFinish);
                }
            }
            else
            {
                onFinish?.Invoke(-1);
            }
        }
        /// <summary>
        /// Bumping s_curLoadID makes any callbacks still on the way from the current load fail the
        /// ID check, so they are ignored; a pending finish callback gets -1 before the atlas is
        /// released.
        /// </summary>
        [APILevel(170, "军阵-释放图集", null)]
        public void ReleaseDynamicAltlas()
        {
            s_curLoadID++;
            if (m_OnGenDynamicAltlasFinish != null)
            {
                var finishCallback = m_OnGenDynamicAltlasFinish;
                m_OnGenDynamicAltlasFinish = null;
                finishCallback?.Invoke(-1);
            }
            m_DynamicAltlas.Release();
        }

        /// <summary>
        /// Counts every answer of the current load, including null configs, so the atlas is built
        /// once all requests have answered. Example: three names where one fails gives m_loadNun 3
        /// of 3, and the atlas is built from two configs.
        /// </summary>
        protected void OnTroopsSpriteConfigLoadFinish(object[] key, TroopsSpriteConfig cfg, IAssetRef assetRef)
        {
            string assetbundleName = (string)key[0];
            int loadID = int.Parse((string)key[1]);
            if (s_curLoadID == loadID)
            {
                m_loadNun++;
                if (cfg != null)
                {
                    // Unity's Object.Instantiate makes a copy, so the atlas keeps its data after
                    // the loaded assets are released below.
                    cfg = UnityEngine.Object.Instantiate<TroopsSpriteConfig>(cfg);
                    if (!m_LoadTroopsSpriteCfgs.ContainsKey(assetbundleName))
                    {
                        m_LoadTroopsSpriteCfgs[assetbundleName] = cfg;
                        // Retains the asset until the atlas is built; a duplicate bundle name logs
                        // an error and its asset is not retained.
                        assetRef.Retain();
                        assetRefs.Add(assetRef);
                    }
                    else
                    {
                        Debug.LogError("重复加载资源" + assetbundleName);
                    }
                }

                // The finish callback is cleared before it is invoked, so the callback itself can
                // start a new GenDynamicAltlas.
                if (m_loadNun >= m_totalLoadNun)
                {
                    GenDynamicAltlasImp(m_LoadTroopsSpriteCfgs);
                    if (m_OnGenDynamicAltlasFinish != null)
                    {
                        var finishCallback = m_OnGenDynamicAltlasFinish;
                        m_OnGenDynamicAltlasFinish = null;
                        finishCallback?.Invoke(0);
                    }
                    foreach (var iAssetRef in assetRefs)
                    {
                        iAssetRef.Release();
                    }
                    assetRefs.Clear();
                }
            }
        }
        /// <summary>
        /// Packs the loaded configs into one 2048 by 2048 atlas.
        /// </summary>
        protected void GenDynamicAltlasImp(Dictionary<string, TroopsSpriteConfig> TroopsSpriteCfgMap)
        {
            m_DynamicAltlas.Init(TroopsSpriteCfgMap, 2048, 2048);
        }
        /// <summary>
        /// For num above zero, builds the troop display from the atlas entry for spritesABName, and
        /// does nothing if the atlas has no such entry; zero or less recycles the entity's troops.
        /// Unknown GUIDs are ignored.
        /// </summary>
        [APILevel(170, "军阵-显示军阵", null)]
        public void SetEntityTroops(int guid, string spritesABName, int num, int enterType, Vector3 enterPos)
        {
            Entity entity;
            if (fightEntities.TryGetValue(guid, out entity))
            {
                if (num > 0)
                {
                    var cfg = m_DynamicAltlas.GetConfig(spritesABName);
                    if (cfg != null)
                    {
                        entity.SetJunZheng(entityWorld, troopConfig, cfg, num, enterType);
                    }
                }
                else
                {
                    entity.RecyleTroops();
                }
            }
        }
        [APILevel(170, "军阵-军阵小人死亡", null)]
        public void SetJunZhengDeathCount(int guid, int count)
        {
        }
        [APILevel(260, "军阵-军阵小人死亡", null)]
        public void SetJunZhengLiveProgress(int guid, float liveProgress)
        {
            Entity entity;
            if (fightEntities.TryGetValue(guid, out entity))
            {
                entity.SetJunZhengLiveProgress(liveProgress);
            }
        }
        /// <summary>
        /// Reports 1 by 1 when the GUID is not tracked.
        /// </summary>
        [APILevel(260, "军阵-军阵Size", null)]
        public void GetJunZhengSize(int guid, out float width, out float height)
        {
            width = 1;
            height = 1;
            Entity entity;
            if (fightEntities.TryGetValue(guid, out entity))
            {
                width = entity.GetJunZhengWidth();
                height = entity.GetJunZhengHeight();
            }
        }
    }

    /// <summary>
    /// Loads and crossfades stage prefabs under root and drives global shader values for a dot
    /// light, a mask and the scene color.
    /// </summary>
    public class FightStage : AssetRefHolderMono
    {
        public Transform root;
        protected string m_StageAb;
        protected float m_FadeInTime = 1.0f;
        protected float m_FadeOutTime = 1.0f;

        #region dotLight
        /// <summary>
        /// Interpolated values driven by Update with a 0 to 1 factor; their current values are
        /// pushed to shaders by UpdateDotLight.
        /// </summary>
        LerpData<Color> m_dotLightColor1 = new LerpData<Color>(Color.black, Color.black, Color.Lerp);
        LerpData<Color> m_maskColor = new LerpData<Color>(Color.black, Color.black, Color.Lerp);
        LerpData<Vector3> m_dotLightPos1 = new LerpData<Vector3>(Vector3.zero, Vector3.zero, Vector3.Lerp);
        LerpData<float> m_dotLightRadius1 = new LerpData<float>(0.001f, 0.001f, Mathf.Lerp);

        /// <summary>
        /// Stepped by elapsed time in Update, unlike the fields above, and pushed by
        /// UpdateSceneLight.
        /// </summary>
        LerpDataEx<Color> m_SceneColor = new LerpDataEx<Color>(Color.white, Color.white, Color.Lerp);
        /// <summary>
        /// Elapsed time of the dot light animation, compared with m_dotLightTimer, which holds its
        /// duration.
        /// </summary>
        float m_dotlightTime = 1f;
        float m_dotLightTimer = 0f;
        bool m_enableDotUpdate = false;
        #endregion


        /// <summary>
        /// Animator state kept so a newly loaded stage object starts in the current state.
        /// </summary>
        protected int m_nState = (int)FightType.FightState.AttactEnd;
        /// <summary>
        /// Holds the old stage's asset reference while it fades out, so the asset stays referenced
        /// until the object is destroyed.
        /// </summary>
        protected AssetRefHolder m_assetRefHolderOld = new AssetRefHolder();


        /// <summary>
        /// Fade times are stored for the loaded callback; a zero or negative fade-out removes the
        /// previous stage at once.
        /// </summary>
        public void Load(string assetBundleName, float fadeInTime, float fadeOutTime, Action<string> onFinish)
        {
            m_onFinish = onFinish;
            m_FadeOutTime = fadeOutTime;
            m_FadeInTime = fadeInTime;
            AssetLoader.LoadAssetAsGameObject(new object[] { assetBundleName }, assetBundleName, null, true, 0, OnLoadFinish);
        }

        Action<string> m_onFinish;
        /// <summary>
        /// Dropped when the inherited asset ref holder is null. Otherwise, any stage still fading
        /// from an earlier load is destroyed, the current one becomes the old one, and the new
        /// clone gets the stored animator state before onFinish receives the bundle name.
        /// </summary>
        private void OnLoadFinish(object[] key, GameObject go, IAssetRef newAssetRef)
        {
            if (m_assetRefHolder == null)
            {
                return;
            }
            DestoryOldFightStageObj();
            m_FightStageObjOld = m_FightStageObj;
            if (go != null)
            {
                GameObject cloneObj = GameObject.Instantiate(go);
                cloneObj.transform.SetParent(root, false);
                m_FightStageObj = cloneObj.GetComponent<FightStageObj>();
                if (m_FightStageObj == null)
                {
                    // Prefabs without a FightStageObj get one added, so SetAnimatorState and
                    // FadeIn always have a target.
                    m_FightStageObj = cloneObj.AddComponent<FightStageObj>();
                }
                DoSetState();


                m_onFinish?.Invoke(key[0] as string);
                if (m_FadeInTime > 0)
                {
                    m_FightStageObj.FadeIn(m_FadeInTime);
                }
            }

            if (m_FadeOutTime > 0)
            {
                if (m_FightStageObjOld != null)
                {
                    // Moves the previous asset reference to the old holder before the new one
                    // replaces it, keeping the fading object's asset referenced until
                    // OnFightStageFadeOut destroys it.
                    m_assetRefHolderOld.assetRef = assetRef;
                    m_FightStageObjOld.FadeOut(m_FadeOutTime, OnFightStageFadeOut);
                }
            }
            else
            {
                DestoryOldFightStageObj();
            }
            assetRef = newAssetRef;
        }

        void DestoryOldFightStageObj()
        {
            if (m_FightStageObjOld != null)
            {
                GameObject.Destroy(m_FightStageObjOld.gameObject);
                m_FightStageObjOld = null;
                m_assetRefHolderOld.assetRef = null;
            }
        }
        void OnFightStageFadeOut()
        {
            DestoryOldFightStageObj();
        }
        protected FightStageObj m_FightStageObj;
        protected FightStageObj m_FightStageObjOld;

        /// <summary>
        /// Applies m_nState only when a stage object exists; otherwise the state waits for the next
        /// load.
        /// </summary>
        private void DoSetState()
        {
            if (m_FightStageObj)
            {
                m_FightStageObj.SetAnimatorState(m_nState);
            }
        }

        public void SetState(int nState)
        {
            m_nState = nState;
            DoSetState();
        }

        /// <summary>
        /// Destroys the current and the fading stage and drops both asset references.
        /// </summary>
        public void DoDestroy()
        {
            if (m_FightStageObj != null)
            {
                GameObject.Destroy(m_FightStageObj.gameObject);
                m_FightStageObj = null;
                assetRef = null;
            }
            DestoryOldFightStageObj();
        }


        /// <summary>
        /// Pushes the initial values (black dot light and mask, white scene color) so the shaders
        /// start in a known state.
        /// </summary>
        void Awake()
        {
            UpdateDotLight();
            UpdateSceneLight();
        }

        /// <summary>
        /// The factor t is elapsed time over duration until the duration passes, then 1 for one
        /// final frame before the animation stops. Example: duration 2 s after 0.5 s gives t 0.25;
        /// with duration 0 the first frame already gives t 1.
        /// </summary>
        void Update()
        {
            if (m_enableDotUpdate)
            {
                float t = 1.0f;
                m_dotlightTime += Time.deltaTime;
                if (m_dotlightTime <= m_dotLightTimer)
                {
                    t = m_dotlightTime / m_dotLightTimer;
                }
                else
                {
                    m_enableDotUpdate = false;
                }
                m_dotLightColor1.Update(t);
                m_maskColor.Update(t);
                m_dotLightPos1.Update(t);
                m_dotLightRadius1.Update(t);
                UpdateDotLight();

            }
            // The scene color is pushed only on frames where its Update returns true.
            if (m_SceneColor.Update(Time.deltaTime))
            {
                UpdateSceneLight();
            }
        }

        /// <summary>
        /// A negative duration sets both ends to dstColor and pushes it at once; zero or more fades
        /// from the current value.
        /// </summary>
        public void FadeToSceneColor(float duration, Color dstColor)
        {
            if (duration < 0)
            {
                m_SceneColor.SetData(duration, dstColor, dstColor, Ease.Linear);
                UpdateSceneLight();
            }
            else
            {
                m_SceneColor.SetData(duration, m_SceneColor.Value, dstColor, Ease.Linear);
            }
        }

        /// <summary>
        /// Restarts the dot light animation from time zero with linear easing for position, radius,
        /// light color and mask color.
        /// </summary>
        public void SetDotLight(float duration, Vector3 srcPos, Vector3 dstPos,
            float srcRadius, float dstRadius, Color srcLightColor, Color dstLightColor, Color srcMaskColor, Color dstMaskColor)
        {
            m_enableDotUpdate = true;
            m_dotlightTime = 0f;
            m_dotLightTimer = duration;
            m_dotLightPos1.SetData(srcPos, dstPos, Ease.Linear, 0);
            m_dotLightRadius1.SetData(srcRadius, dstRadius, Ease.Linear, 0);

            m_dotLightColor1.SetData(srcLightColor, dstLightColor, Ease.Linear, 0);
            m_maskColor.SetData(srcMaskColor, dstMaskColor, Ease.Linear, 0);
        }

        /// <summary>
        /// Like SetDotLight, but the light color stays black and only the mask color animates.
        /// </summary>
        public void SetBlackMask(float duration, Vector3 srcPos, Vector3 dstPos,
                float srcRadius, float dstRadius, Color srcBlackColor, Color dstBlackColor)
        {
            m_enableDotUpdate = true;
            m_dotlightTime = 0f;
            m_dotLightTimer = duration;
            m_dotLightPos1.SetData(srcPos, dstPos, Ease.Linear, 0);
            m_dotLightRadius1.SetData(srcRadius, dstRadius, Ease.Linear, 0);
            m_dotLightColor1.SetData(Color.black, Color.black, Ease.Linear, 0);
            m_maskColor.SetData(srcBlackColor, dstBlackColor, Ease.Linear, 0);
        }

        /// <summary>
        /// Holds position and radius at their current values so that only the colors change.
        /// </summary>
        void ResetDotLight(Color srcLightColor, Color dstLightColor, Color srcBlackColor, Color dstBlackColor)
        {
            m_dotLightPos1.SetData(m_dotLightPos1.value, m_dotLightPos1.value, Ease.Linear, 0);
            m_dotLightRadius1.SetData(m_dotLightRadius1.value, m_dotLightRadius1.value, Ease.Linear, 0);
            m_dotLightColor1.SetData(srcLightColor, dstLightColor, Ease.Linear, 0);
            m_maskColor.SetData(srcBlackColor, dstBlackColor, Ease.Linear, 0);
        }

        /// <summary>
        /// Zero or less snaps the light and mask to black at once; a positive duration fades both
        /// from their current colors to black.
        /// </summary>
        public void Reset(float duration)
        {
            if (duration <= 0)
            {
                m_enableDotUpdate = false;
                m_dotlightTime = 0f;
                m_dotLightTimer = 1;
                ResetDotLight(Color.black, Color.black, Color.black, Color.black);
                UpdateDotLight();
            }
            else
            {
                m_enableDotUpdate = true;
                m_dotlightTime = 0f;
                m_dotLightTimer = duration;
                ResetDotLight(m_dotLightColor1.value, Color.black, m_maskColor.value, Color.black);
            }
        }

        /// <summary>
        /// Copies the current interpolated values into global shader properties, so every material
        /// reading them is affected.
        /// </summary>
        void UpdateDotLight()
        {
            Shader.SetGlobalColor("_DotLightColor", m_dotLightColor1.value);
            Shader.SetGlobalColor("_BlackMaskColor", m_maskColor.value);
            Shader.SetGlobalVector("_DotLightPos", m_dotLightPos1.value);
            Shader.SetGlobalFloat("_DotLightRadiu", m_dotLightRadius1.value);
        }

        void UpdateSceneLight()
        {
            Shader.SetGlobalColor("_FightSceneColor", m_SceneColor.Value);
        }
    }

}
