/*
 * Pooled Unity entity base that ties together a lookup id, modules with per-frame callbacks,
 * tracked effects, colliders, sound, an air HUD, and Spine or sprite children that are created on
 * demand. OnRespawn builds the entity pointer, caches the transform, registers in the static
 * lookup and copies the lookup id into GUID, after which OnCreate places and shows the entity.
 * OnDespawn recycles colliders and modules, stops tracked effects, resets Spine and sprite state,
 * removes the HUD, unregisters, notifies AirEntityManager and zeroes GUID. In between, Update
 * ticks registered IUpdateEvent modules and rescales the HUD by camera distance unless IsPauseTime
 * is set. Spine, sprite and animation-player children are kept after despawn for reuse, and most
 * Spine wrappers expect the actor to exist already.
 */
using Common;
using DG.Tweening;
using EffectSystem;
using PoolSystem;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace obdeRex
{
    /// <summary>
    /// Implements IObjectLookupItem for the static sLookup registry and
    /// IPoolableMonoBehaviour&lt;int&gt; for pooling; subclasses extend behaviour by overriding the
    /// virtual Unity hooks and lifecycle methods.
    /// </summary>
    public class BaseEntity : MonoBehaviour, IObjectLookupItem, IPoolableMonoBehaviour<int>
    {
        #region Property

        /// <summary>
        /// Copied from objectLookupID in OnRespawn and reset to 0 in OnDespawn, so a despawned
        /// entity reports 0, which GetObject(int) treats as no entity.
        /// </summary>
        public int GUID { get; set; }

        /// <summary>
        /// Cached in OnRespawn; OnCreate, the transform helpers and OnSpineDespawn all read it, so
        /// OnRespawn must have run before any of them.
        /// </summary>
        public Transform ThisTransform { get; set; }

        public int EntityType { get; set; }

        /// <summary>
        /// Sorting layer name, with m_SortOrder, that PlayEffect and its scaled overload apply to
        /// each effect they start; both are set through the SetSortingGroup methods.
        /// </summary>
        protected string m_SortLayer = "";

        /// <summary>
        /// Handles of effects started with the remove-with-entity flag; created on first use,
        /// stopped and cleared by RemoveAllEffects during OnDespawn, and paused by SleepAllEffect.
        /// </summary>
        protected List<int> m_EffectHandle;
        protected int m_SortOrder;

        /// <summary>
        /// Modules added through AddEntityModule, without duplicates; OnDespawn recycles them
        /// last-added first and then empties the list.
        /// </summary>
        protected List<IModule> m_Modules;

        /// <summary>
        /// Modules from m_Modules that also implement IUpdateEvent, ticked by Update;
        /// m_UpdateEventCnt mirrors its Count so Update can skip the loop with an int test when
        /// none are registered.
        /// </summary>
        protected List<IUpdateEvent> m_UpdateEvents;
        protected int m_UpdateEventCnt;

        /// <summary>
        /// Created by CreateAudioModule on the first PlaySound and kept after despawn, even though
        /// OnDespawn empties the module list it was registered in.
        /// </summary>
        protected AudioModule m_AudioModule;

        protected List<int> m_CollisionHashCodes;

        /// <summary>
        /// Main collider, addressed by any negative guid; additional colliders live in
        /// m_ColliderList under their non-negative guid.
        /// </summary>
        public EntityCollider3D m_Collider;
        protected Dictionary<int, EntityCollider3D> m_ColliderList;

        /// <summary>
        /// m_HasAirHUD caches whether a HUD is set, so Update tests a bool rather than the HUD
        /// reference each frame.
        /// </summary>
        protected AirHUD m_AirHUD;
        protected bool m_HasAirHUD;

        /// <summary>
        /// Set by SetHUDScale: Update divides m_AirHUDDsiatance by the current distance, multiplies
        /// by m_AirHUDScale and clamps the result to m_AirHUDScaleRange, with x as minimum and y as
        /// maximum.
        /// </summary>
        protected float m_AirHUDScale = 1.0f;
        protected Vector2 m_AirHUDOffset = Vector2.zero;
        protected float m_AirHUDDsiatance = 1f;
        protected Vector2 m_AirHUDScaleRange = Vector2.one;

        /// <summary>
        /// Points back at this entity while spawned and is replaced by BaseEntityPtr.emptyptr in
        /// OnDespawn; the Entity property reads through it.
        /// </summary>
        protected BaseEntityPtr m_EntityPtr { get; private set; }

        public bool IsAwake { get; set; }

        public int poolGroup { get; set; }

        public int poolID { get; set; }

        public int objectLookupID { get; set; }


        //SPINE
        protected ActionSystem.SpineActor m_SpineActor;
        /// <summary>
        /// Last state id and speed sent to the Spine actor; OnSpineDespawn resets them to 0 and 1.
        /// </summary>
        public int m_StateID { get; private set; }
        public float m_StateSpeed { get; private set; }
        /// <summary>
        /// Mirrors of the Spine setters; the body id, slots, m_Scale and Spine sorting layer and
        /// order are what CopyAsset reads from another entity to rebuild the same body.
        /// </summary>
        protected float m_Scale = 1.0f;
        protected bool m_FlipX;
        protected bool m_FlipY;
        protected Vector3 m_OffSet = Vector3.zero;
        protected Vector3 m_SpineRotation = Vector3.zero;
        protected bool m_ShowShadow;
        protected int m_ShaderType;
        protected int m_SpineBodyID;
        protected int[] m_SpineSlots;
        protected string m_SpineSortingLayer;
        protected int m_SpineSortOrder;

        //SPRITE
        protected Transform m_SpriteTransform;
        protected SpriteRenderer m_SpriteRenderer;
        protected VELNOZO.VELNOZOSpriteRenderer m_VELNOZOSpriteRenderer;
        protected float m_SpriteScale = 1.0f;
        protected SpriteRenderAnimationPlayer m_AnimationPlayer;
        /// <summary>
        /// m_SpriteFlipX sets the sign of the sprite child's x scale in SetSpriteRendererFlipX and
        /// SetSpriteRendererScale.
        /// </summary>
        protected bool m_SpriteFlipX;
        protected bool m_SpriteFlipY;

        protected bool m_IsMoving { get; set; }

        //是否可以移动
        public bool CanMove { get; set; }

        //游戏是否暂停
        public bool IsPauseTime { get; set; }

        // 正在移动状态
        public bool IsMoving
        {
            get
            {
                return m_IsMoving;
            }
            set
            {
                if (m_IsMoving != value)
                {
                    m_IsMoving = value;
                }
            }
        }

        // 冻结
        public bool IsPause { get; set; }

        public SortingGroup m_SortingGroup { get; private set; }

        // 是否可见
        public bool Visable { get; set; }
        /// <summary>
        /// Static registry shared by every BaseEntity: OnRespawn adds to it, OnDespawn removes from
        /// it, and GetObject, GetAllObject and ClearAllEntity read it.
        /// </summary>
        private static ObjectLookup<BaseEntity> sLookup = new ObjectLookup<BaseEntity>();

        /// <summary>
        /// Yields null whenever the pointer does not report IsVaild, so callers holding a stale
        /// reference can test for a live entity.
        /// </summary>
        public BaseEntity Entity
        {
            get
            {
                return m_EntityPtr.IsVaild ? m_EntityPtr.Object : null;
            }
        }

        public AudioModule MainAudioSource
        {
            get
            {
                return m_AudioModule;
            }
        }

        public List<int> CollisionHashCodes
        {
            get { return m_CollisionHashCodes; }
        }

        #endregion



        #region UNITY

        protected virtual void Awake()
        {
            // Lets other code tell that Unity has already run Awake on this component.
            IsAwake = true;
        }

        protected virtual void Start()
        {
        }

        protected virtual void Update()
        {
            // IsPauseTime, set by SetPause, skips both the module ticks and the HUD scaling for
            // the frame.
            if (IsPauseTime)
            {
                return;
            }
            if (m_UpdateEventCnt > 0)
            {
                for (int i = 0; i < m_UpdateEvents.Count; i++)
                {
                    m_UpdateEvents[i].OnUpdate();
                }
            }

            if (m_HasAirHUD)
            {
                // The HUD scale starts at 1 and is only changed when the entity's z is greater
                // than the camera's; in any other case the clamp range is not applied either.
                Vector3 camPos = SharedSingletonBehaviour<AirMapManager>.Instance.GetCameraWorldPos();
                float m_DistanceScale = 1f;
                if (this.GetPosition().z > camPos.z)
                {
                    float dis = AirEntityManager.Distance2D(this, camPos);
                    // A zero distance falls back to 1 instead of dividing. Example:
                    // m_AirHUDDsiatance 10 and distance 20 give 0.5; m_AirHUDScale 1.2 makes 0.6,
                    // and a range of (0.8, 1.5) clamps it to 0.8.
                    m_DistanceScale = dis == 0 ? 1 : m_AirHUDDsiatance / dis;
                    m_DistanceScale *= m_AirHUDScale;
                    m_DistanceScale = Mathf.Clamp(m_DistanceScale, m_AirHUDScaleRange.x, m_AirHUDScaleRange.y);
                }
                m_AirHUD.SetScale(m_DistanceScale);
            }
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnDisable()
        {
            // OnDisable and OnEnable keep Visable in step with the GameObject's active state,
            // which SetEntityActive changes.
            Visable = false;
        }

        protected virtual void OnEnable()
        {
            Visable = true;
        }

        #endregion




        #region Initialize

        /// <summary>
        /// First step of each reuse from the pool: the pointer and ThisTransform must be set here
        /// before OnCreate or any transform helper runs.
        /// </summary>
        public virtual void OnRespawn()
        {
            m_EntityPtr = new BaseEntityPtr(this);
            ThisTransform = this.transform;
            OnSpineRespawn();
            // GUID is read from objectLookupID only after registering with sLookup, so it receives
            // the id that registration leaves there.
            sLookup.OnAwake(this);
            GUID = objectLookupID;
        }

        /// <summary>
        /// Undoes OnRespawn and everything added during the entity's life, so the pooled object
        /// starts clean on its next respawn.
        /// </summary>
        public virtual void OnDespawn()
        {
            ClearAllCollider();
            if (m_Modules != null)
            {
                // Modules are recycled in reverse order of addition before the list is cleared.
                for (int i = m_Modules.Count - 1; i >= 0; i--)
                {
                    m_Modules[i].OnRecycle();
                }
                m_Modules.Clear();
            }

            if (m_UpdateEvents != null)
            {
                m_UpdateEvents.Clear();
            }


            // Zeroed even when m_UpdateEvents was null, so Update skips the tick loop on a pooled
            // entity.
            m_UpdateEventCnt = 0;
            RemoveAllEffects();
            // OnSpineDespawn also resets ThisTransform's local position, rotation and scale, which
            // relies on ThisTransform cached in OnRespawn.
            OnSpineDespawn();

            OnSpriteDespawn();
            RemoveHUD();
            m_EntityPtr = BaseEntityPtr.emptyptr;
            sLookup.OnDestroy(this);
            // The manager is told the old GUID before it is zeroed on the next line; swapping the
            // two would report 0.
            SharedSingletonBehaviour<AirEntityManager>.Instance.InvokeDeleteEntityFinish(GUID);
            GUID = 0;
        }

        /// <summary>
        /// Places the entity in world or parent space, resets local scale to one and rotation to
        /// zero, then shows or hides it; ThisTransform must already be set by OnRespawn.
        /// </summary>
        public virtual void OnCreate(float x, float y, float z, bool visable = true, bool worldPos = true)
        {
            if (worldPos)
            {
                ThisTransform.position = new Vector3(x, y, z);
            }
            else
            {
                ThisTransform.localPosition = new Vector3(x, y, z);
            }
            ThisTransform.localScale = Vector3.one;
            ThisTransform.localEulerAngles = Vector3.zero;
            SetEntityActive(visable);
        }

        /// <summary>
        /// Rebuilds on this entity the Spine body and sprite child of another entity; each part is
        /// copied only if the source has it.
        /// </summary>
        public void CopyAsset(BaseEntity entity)
        {
            CreateSpineObjectByEntity(entity);
            CreateSpriteObjectByEntity(entity);
        }

        //初始化属性
        public virtual void InitAtts(float[] attr_float, int[] attr_int, bool[] attr_bool)
        {

        }

        /// <summary>
        /// RecycleSelf and DeleteSelf both end in EntityPool.DespawnEntity, with no delay unless
        /// the float overload is called.
        /// </summary>
        public virtual void RecycleSelf()
        {
            DeleteSelf();
        }

        public virtual void DeleteSelf()
        {
            DeleteSelf(0.0f);
        }

        public virtual void DeleteSelf(float delay)
        {
            EntityPool.DespawnEntity(this, delay);
        }

        /// <summary>
        /// Empty hook for subclasses; unlike DeleteSelf it does not hand the entity to EntityPool.
        /// </summary>
        public virtual void DespawnSelf(float delay = 0.0f)
        {

        }

        ///冻结状态
        public virtual void PauseSelf(bool flag)
        {
            // Only records the flag in IsPause; Update checks IsPauseTime, which SetPause sets.
            IsPause = flag;
        }

        #endregion




        #region Effect

        /// <summary>
        /// Starts an effect sorted with the entity's m_SortLayer and m_SortOrder and returns its
        /// handle, or -1 if the effect manager could not start it.
        /// </summary>
        public virtual int PlayEffect(int effectID, Vector3 offset, bool attach, bool removeWithEnity)
        {
            EffectObject effObj;
            if (EffectSystemLocator.effectManager.PlayEffect(out effObj, effectID))
            {
                effObj.SetSortOrder(m_SortLayer, m_SortOrder, 0);
                Transform trans = effObj.transform;
                if (attach)
                {
                    // worldPositionStays false makes offset local, so the effect follows the
                    // entity; the other branch places it once at the entity's world position plus
                    // offset and leaves it unparented.
                    trans.SetParent(this.transform, false);
                    trans.localPosition = offset;
                }
                else
                {
                    trans.position = ThisTransform.position + offset;
                }
                // Tracked handles are stopped by RemoveAllEffects during OnDespawn; untracked ones
                // are not stopped by it.
                if (removeWithEnity)
                {
                    AddEffects(effObj.Handle);
                }
                return effObj.Handle;
            }
            return -1;
        }

        /// <summary>
        /// Same placement as the first overload, plus a localScale set after placement;
        /// recycleRemove plays the role of removeWithEnity.
        /// </summary>
        public virtual int PlayEffect(int effectID, Vector3 offset, Vector3 scale, bool attach, bool recycleRemove)
        {
            EffectObject effObj;
            if (EffectSystemLocator.effectManager.PlayEffect(out effObj, effectID))
            {
                effObj.SetSortOrder(m_SortLayer, m_SortOrder, 0);
                Transform trans = effObj.transform;
                if (attach)
                {
                    trans.SetParent(this.transform, false);
                    trans.localPosition = offset;
                }
                else
                {
                    trans.position = ThisTransform.position + offset;
                }
                trans.localScale = scale;
                if (recycleRemove)
                {
                    AddEffects(effObj.Handle);
                }
                return effObj.Handle;
            }
            return -1;
        }

        /// <summary>
        /// Like the scaled overload, but the sort comes from the arguments rather than the entity's
        /// stored layer and order.
        /// </summary>
        public virtual int PlayEffectWithOrder(int effectID, Vector3 offset, Vector3 scale, bool attach,
            bool recycleRemove, string layer, int order)
        {
            EffectObject effObj;
            if (EffectSystemLocator.effectManager.PlayEffect(out effObj, effectID))
            {
                // The layer and order are applied only when layer is not an empty string and order
                // is not -1; otherwise this method sets no sort order on the effect.
                if (!(layer == "") && order != -1)
                {
                    effObj.SetSortOrder(layer, order, 0);
                }

                Transform trans = effObj.transform;
                if (attach)
                {
                    trans.SetParent(this.transform, false);
                    trans.localPosition = offset;
                }
                else
                {
                    trans.position = ThisTransform.position + offset;
                }
                trans.localScale = scale;
                if (recycleRemove)
                {
                    AddEffects(effObj.Handle);
                }
                return effObj.Handle;
            }
            return -1;
        }

        protected void AddEffects(int handle)
        {
            if (m_EffectHandle == null)
            {
                m_EffectHandle = new List<int>();
            }
            m_EffectHandle.Add(handle);
        }

        /// <summary>
        /// Effects are started through EffectSystemLocator but stopped here through GameEffectMgr,
        /// by handle; the list is then cleared so a reused entity starts with no tracked effects.
        /// </summary>
        protected void RemoveAllEffects()
        {
            if (m_EffectHandle != null)
            {
                foreach (var e in m_EffectHandle)
                {
                    SharedSingletonBehaviour<GameEffectMgr>.Instance.StopEffect(e);
                }

                m_EffectHandle.Clear();
            }
        }

        public void SleepEffect(int handle)
        {
            SharedSingletonBehaviour<GameEffectMgr>.Instance.SleepEffect(handle, false);
        }

        /// <summary>
        /// Handles stay in the list after sleeping, so a later OnDespawn still stops them.
        /// </summary>
        public void SleepAllEffect()
        {
            if (m_EffectHandle == null)
            {
                return;
            }
            for (int i = 0; i < m_EffectHandle.Count; i++)
            {
                SleepEffect(m_EffectHandle[i]);
            }
        }

        #endregion


        #region Transform

        public Vector3 GetLocalPosition()
        {
            return ThisTransform.localPosition;
        }

        public void SetLocalPosition(Vector3 pos)
        {
            ThisTransform.localPosition = pos;
        }



        public Vector3 GetPosition()
        {
            return ThisTransform.position;
        }

        public void SetPosition(Vector3 pos)
        {
            ThisTransform.position = pos;
        }

        public Vector3 InverseTransformPoint(Vector3 pos)
        {
            return ThisTransform.InverseTransformPoint(pos);
        }

        public Vector3 TransformPoint(Vector3 pos)
        {
            return ThisTransform.TransformPoint(pos);
        }

        /// <summary>
        /// Skips SetActive when the state already matches, so OnEnable and OnDisable, and with them
        /// Visable, only run on a real change.
        /// </summary>
        public void SetEntityActive(bool active)
        {
            if (active != gameObject.activeSelf)
            {
                gameObject.SetActive(active);
            }
        }
        #endregion


        #region Entity Management

        /// <summary>
        /// Ids of 0 or less return null without a lookup, which covers a despawned entity's GUID;
        /// the out overload below has no such guard and passes any id to sLookup.
        /// </summary>
        public static BaseEntity GetObject(int id)
        {
            if (id <= 0)
            {
                return null;
            }

            BaseEntity res;
            sLookup.Get(id, out res);
            return res;
        }

        public static ObjectLookup<BaseEntity> GetAllObject()
        {
            return sLookup;
        }

        public static bool GetObject(int id, out BaseEntity result)
        {
            return sLookup.Get(id, out result);
        }

        /// <summary>
        /// Sends every registered entity to EntityPool.DespawnEntity with no delay, then empties
        /// the registry itself.
        /// </summary>
        public static void ClearAllEntity()
        {
            foreach (var e in sLookup)
            {
                e.Value.DeleteSelf();
            }

            sLookup.Clear();
        }

        #endregion



        #region Sorting

        /// <summary>
        /// 依赖于SortingLayers
        /// </summary>
        public void SetSortingGroup(string layerName, int order)
        {
            // The stored layer and order feed effect sorting and the getters below; Spine and
            // sprite sorting have their own setters.
            SetSortingGroupLayerName(layerName);
            SetSortingGroupOrder(order);
        }

        /// <summary>
        /// 依赖于SortingLayers
        /// </summary>
        public void SetSortingGroupLayerName(string layer)
        {
            m_SortLayer = layer;
            if (m_SortingGroup != null)
            {
                m_SortLayer = layer;
            }
        }

        /// <summary>
        /// 依赖于SortingLayers
        /// </summary>
        public void SetSortingGroupOrder(int order)
        {
            m_SortOrder = order;
            if (m_SortingGroup != null)
            {
                m_SortOrder = order;
            }
        }

        public string GetSortingGroupLayerName()
        {
            return m_SortLayer;
        }

        public int GetSortingGroupLayer()
        {
            // Converts the stored layer name to its id with SortingLayer.NameToID.
            return SortingLayer.NameToID(m_SortLayer);
        }

        public int GetSortingGroupOrder()
        {
            return m_SortOrder;
        }





        #endregion



        #region Module


        #region Common Module


        /// <summary>
        /// Creates the lists on first use and ignores a module already present; a module that also
        /// implements IUpdateEvent is added to the tick list and the cached count is refreshed.
        /// </summary>
        public void AddEntityModule(IModule module)
        {
            if (m_Modules == null)
            {
                m_Modules = new List<IModule>();
            }

            if (!m_Modules.Contains(module))
            {
                m_Modules.Add(module);
                var update = module as IUpdateEvent;
                if (update != null)
                {
                    if (m_UpdateEvents == null)
                    {
                        m_UpdateEvents = new List<IUpdateEvent>();
                    }

                    if (!m_UpdateEvents.Contains(update))
                    {
                        m_UpdateEvents.Add(update);
                        m_UpdateEventCnt = m_UpdateEvents.Count;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors AddEntityModule: removes the module and, if it is an IUpdateEvent, drops it from
        /// the tick list and refreshes the count; an unknown module is ignored.
        /// </summary>
        protected void RemoveEntityModule(IModule module)
        {
            if (m_Modules == null)
            {
                return;
            }

            if (m_Modules.Contains(module))
            {
                m_Modules.Remove(module);
                var update = module as IUpdateEvent;
                if (update != null)
                {
                    if (m_UpdateEvents != null && m_UpdateEvents.Contains(update))
                    {
                        m_UpdateEvents.Remove(update);
                        m_UpdateEventCnt = m_UpdateEvents.Count;
                    }
                }
            }
        }


        #endregion


        #region Collision

        /// <summary>
        /// Reuses an existing module but still calls AddEntityModule, because OnDespawn empties
        /// m_Modules while keeping m_AudioModule; the duplicate check stops it being added twice.
        /// </summary>
        protected void CreateAudioModule()
        {
            if (m_AudioModule != null)
            {
                AddEntityModule(m_AudioModule);
                return;
            }

            m_AudioModule = new AudioModule(this.gameObject);
            AddEntityModule(m_AudioModule);
        }

        /// <summary>
        /// Returns false without touching anything when bounds is null; the main collider is made
        /// once through the factory and reinitialised on every later call, even if colliderType
        /// differs.
        /// </summary>
        protected bool AddMainCollider(Vector3 angle, int colliderType, float[] bounds, int layer,
            bool isTrigger, bool kinematic, int interpolate, int detection, int guid)
        {
            if (bounds == null)
            {
                return false;
            }

            if (m_Collider == null)
            {
                m_Collider = EntityCollider3D.GetEntityCollider3D(colliderType, this);
            }

            m_Collider.OnInit(angle, colliderType, bounds, layer, isTrigger, kinematic, interpolate, detection, this, guid);
            return true;
        }

        /// <summary>
        /// A negative guid selects the main collider; any other guid is looked up in
        /// m_ColliderList, giving null if that guid was never created.
        /// </summary>
        public EntityCollider3D GetEntityCollider(int guid)
        {
            if (guid < 0)
            {
                return m_Collider;
            }
            if (m_ColliderList == null)
            {
                return null;
            }
            EntityCollider3D res;
            m_ColliderList.TryGetValue(guid, out res);
            return res;
        }

        public bool CreateCollider(int guid, int layer, Vector3 angle, int colliderType,
            float[] bounds, bool isTrigger, bool kinematic, int interpolate, int detection)
        {
            // A negative layer means the GameObject's own layer, e.g. layer -1 on an object in
            // layer 8 becomes 8.
            layer = layer < 0 ? gameObject.layer : layer;
            if (guid < 0)
            {
                return AddMainCollider(angle, colliderType, bounds, layer, isTrigger, kinematic, interpolate, detection, guid);
            }

            if (m_ColliderList == null)
            {
                m_ColliderList = new Dictionary<int, EntityCollider3D>();
            }

            EntityCollider3D res;
            // A guid seen before reuses its collider, so calling CreateCollider twice with guid 3
            // reinitialises the same object rather than adding a second.
            if (!m_ColliderList.TryGetValue(guid, out res))
            {
                res = EntityCollider3D.GetEntityCollider3D(colliderType, this);
                m_ColliderList.Add(guid, res);
            }
            res.OnInit(angle, colliderType, bounds, layer, isTrigger, kinematic, interpolate, detection, this, guid);
            return true;
        }

        public void SetColliderBounds(int guid, float[] bounds)
        {
            // The guid-based setters use ?. so a guid with no collider turns the call into a
            // no-op.
            GetEntityCollider(guid)?.SetBound(bounds);
        }

        public void SetColliderLayer(int guid, int layer)
        {
            GetEntityCollider(guid)?.SetLayer(layer);
        }

        public void SetColliderRotation(int guid, Vector3 rotation)
        {
            GetEntityCollider(guid)?.SetRotation(rotation);
        }

        public void EnableCollider(int guid, bool vis)
        {
            GetEntityCollider(guid)?.EnableCollider(vis);
        }

        public void StartColliderExpansion(int guid, float speed, float time, Action<int> action)
        {
            GetEntityCollider(guid)?.StartExpansion(speed, time, action);
        }

        public void StopColliderExpansion(int guid, bool call = true)
        {
            GetEntityCollider(guid)?.StopExpansion(call);
        }

        /// <summary>
        /// Recycles every collider but keeps m_Collider and the dictionary entries, so a later
        /// CreateCollider with the same guid reinitialises the same object.
        /// </summary>
        public void ClearAllCollider()
        {
            m_Collider?.OnRecycle();
            if (m_ColliderList != null)
            {
                foreach (var col in m_ColliderList)
                {
                    col.Value.OnRecycle();
                }
            }
        }

        public float GetColliderWidth(int guid)
        {
            return GetEntityCollider(guid).GetWidth();
        }

        public void SetColliderLocalRotation(int guid, Vector3 rotation)
        {
            GetEntityCollider(guid)?.SetLocalRotation(rotation);
        }

        /// <summary>
        /// Applies the rotation to the main collider, if any, and to each guid-keyed collider.
        /// </summary>
        public void SetAllColliderLocalRotation(Vector3 rotation)
        {
            m_Collider?.SetLocalRotation(rotation);
            if (m_ColliderList == null)
            {
                return;
            }
            foreach (var col in m_ColliderList)
            {
                col.Value.SetLocalRotation(rotation);
            }
        }

        public void SetLocalRotation(Vector3 rotation)
        {
            ThisTransform.localEulerAngles = rotation;
        }

        /// <summary>
        /// Rotates children, not ThisTransform: the colliders and/or the Spine and sprite children,
        /// each of which is skipped if it does not exist.
        /// </summary>
        public void SetChildLocalRotation(Vector3 rotation, bool collider = true, bool asset = true)
        {
            if (collider)
            {
                SetAllColliderLocalRotation(rotation);
            }

            if (asset)
            {
                SetSpineLocalRotation(rotation);
                SetSpriteRendererLocalRotation(rotation);
            }
        }

        public Collider GetCollider(int guid)
        {
            EntityCollider3D col = GetEntityCollider(guid);
            if (col == null)
            {
                return null;
            }
            return col.GetCollider();
        }

        #endregion


        #region Sound

        /// <summary>
        /// Makes sure the audio module exists and is registered before playing; volume and distance
        /// range pass straight to the module.
        /// </summary>
        public void PlaySound(int id, float vol, float minDistance, float maxDistance)
        {
            CreateAudioModule();
            MainAudioSource.PlaySound(id, vol, minDistance, maxDistance);
        }

        public void StopSound(int id)
        {
            // The ?. makes this a no-op if no sound has created the module yet.
            MainAudioSource?.StopSound(id);
        }
        #endregion


        #region AirHUD

        public void SetHUD(AirHUD hud)
        {
            // Passing null clears m_HasAirHUD, which stops HUD scaling in Update without recycling
            // any earlier HUD.
            m_AirHUD = hud;
            m_HasAirHUD = m_AirHUD != null;
        }

        public void SetHUDPosition(Vector3 pos)
        {
            m_AirHUD?.SetPosition(pos);
        }

        public void RemoveHUD()
        {
            // Does nothing without a HUD; otherwise the flag is cleared first so Update stops
            // using the HUD.
            if (!m_HasAirHUD)
            {
                return;
            }

            m_HasAirHUD = false;
            // The HUD's GUID is read before RecycleSelf so the manager entry can still be removed;
            // the ?. skips that step when no manager instance exists.
            int guid = m_AirHUD.GUID;
            m_AirHUD.RecycleSelf();

            SharedSingletonBehaviour<AirHUDManager>.Instance?.RemoveHUDDict(guid);

            m_AirHUD = null;
        }

        public void SetHUDScale(float scale, float distance, float minScale, float maxScale, float x, float y)
        {
            // Stores the values Update uses for distance scaling; x and y go into m_AirHUDOffset.
            m_AirHUDScale = scale;
            m_AirHUDDsiatance = distance;
            m_AirHUDScaleRange = new Vector2(minScale, maxScale);
            m_AirHUDOffset = new Vector2(x, y);
        }

        #endregion

        #endregion




        #region SPINE


        public virtual void SetPause(bool flag) {
            // Sets IsPauseTime, which makes Update return at once.
            IsPauseTime = flag;
        }

        /// <summary>
        /// Stores body, slots and scale so CopyAsset can rebuild them, creates the actor child on
        /// first use, loads the body and resets colour to white before applying the sorting layer
        /// and order.
        /// </summary>
        public void CreateSpine(int bodyID, int[] slots, string sortingLayer, int sortOrder, float scale = 0.4f, Action onLoadFinish = null)
        {
            m_SpineBodyID = bodyID;
            m_SpineSlots = slots;
            m_Scale = scale;
            CreateSpineObject();
            m_SpineActor.LoadBody(bodyID, slots, false, scale, false, onLoadFinish);
            m_SpineActor.SetColor(Color.white);
            SetSpineSortingLayer(sortingLayer);
            SetSpineSortingOrder(sortOrder);
        }

        private void CreateSpineObject()
        {
            // The SpineActor child is created only once per entity; later calls, including those
            // after despawn, reuse it.
            if (m_SpineActor == null)
            {
                GameObject spineActorObj = new GameObject("SpineActor");
                spineActorObj.transform.SetParent(transform, false);
                m_SpineActor = spineActorObj.AddComponent<ActionSystem.SpineActor>();
            }
        }


        private void CreateSpineObjectByEntity(BaseEntity baseEntity)
        {
            if (baseEntity.m_SpineActor != null)
            {
                CreateSpine(baseEntity.m_SpineBodyID, baseEntity.m_SpineSlots, baseEntity.m_SpineSortingLayer, baseEntity.m_SpineSortOrder, baseEntity.m_Scale, null);
            }
        }

        /// <summary>
        /// Needs m_SpineActor to exist already; unlike CreateSpine it neither resets colour nor
        /// reapplies sorting.
        /// </summary>
        public void ChangeSpineBody(int bodyID, int[] slots, float scale = 0.4f)
        {
            m_SpineBodyID = bodyID;
            m_SpineSlots = slots;
            m_Scale = scale;
            m_SpineActor.LoadBody(bodyID, slots, false, scale);
        }

        public void LoadSpineSlot(string targetSlotName, int slotID)
        {
            // This and the following Spine wrappers call m_SpineActor directly, so CreateSpine or
            // CopyAsset must have created the actor first; only methods written with ?. or a null
            // test tolerate its absence.
            m_SpineActor.LoadSlot(targetSlotName, slotID, false);
        }

        public void HideSpineSlot(string slotName)
        {
            m_SpineActor.HideSlot(slotName);
        }

        public Transform GetSpineTransform()
        {
            return m_SpineActor.GetRootTransform();
        }
        public void DoSpineLocalMove(Vector3 targetValue, float loopTime)
        {
            m_SpineActor.DOLocalMove(targetValue, loopTime);
        }

        public void DoSpineLocalMove(Vector3 targetValue, float speed, int ease)
        {
            m_SpineActor.DOLocalMove(targetValue, speed, ease);
        }

        public void StopSpineLocalMove()
        {
            m_SpineActor.StopLocalMove();
        }

        public void SetSpineColor(Color color)
        {
            m_SpineActor.SetColor(color);
        }

        public Color GetSpineColor()
        {
            return m_SpineActor.GetColor();
        }

        public void DoSpineFadeToColor(Color col, float duration, Action onComplete, float delayTime = 0f)
        {
            m_SpineActor.FadeToColor(col, duration, delayTime, onComplete);
        }

        public void SetSpineSortingLayer(string sortingLayerName)
        {
            m_SpineSortingLayer = sortingLayerName;
            m_SpineActor.SetSortingLayer(sortingLayerName);
        }

        public void SetSpineSortingOrder(int sortingOrder)
        {
            m_SpineSortOrder = sortingOrder;
            m_SpineActor.SetSortingOrder(sortingOrder);
        }

        public void RunSpineAnimator(int stateID, float speed = 1, UnityEngine.Events.UnityAction<int> onStateFinish = null)
        {
            // State and speed are recorded before forwarding, so m_StateID holds the last
            // requested state.
            m_StateID = stateID;
            m_StateSpeed = speed;
            m_SpineActor.SetAnimationState(stateID, speed, onStateFinish);
        }

        public void RunSpineAnimatorState(int iStateID, float speed, int iLeaveStateID, int loopMode, UnityEngine.Events.UnityAction<int> onStateFinish)
        {
            m_StateID = iStateID;
            m_StateSpeed = speed;
            m_SpineActor.SetAnimationState(iStateID, speed, onStateFinish, iLeaveStateID, loopMode);
        }

        public void SetSpineAnimatorSpeed(float speed)
        {
            m_StateSpeed = speed;
            m_SpineActor.SetAnimationSpeed(speed);
        }

        public void StopSpineAnimator(int iState = -1, float progress = 0)
        {
            // Sets m_StateID to iState, -1 by default, and leaves m_StateSpeed unchanged.
            m_StateID = iState;
            m_SpineActor.StopAnimationState(iState, progress);
        }

        public void SetSpineScale(float scale)
        {
            m_Scale = scale;
            m_SpineActor.SetScale(scale);
        }

        public void SetSpineFlipX(bool flip)
        {
            m_FlipX = flip;
            m_SpineActor.SetFlipX(flip);
        }

        public void SetSpineFlipY(bool flip)
        {
            m_FlipY = flip;
            m_SpineActor.SetFlipY(flip);
        }

        public void SetSpineActorOffset(Vector3 offset)
        {
            m_OffSet = offset;
            m_SpineActor.SetOffset(offset);
        }

        public int GetSpineSortID()
        {
            // Without an actor this returns int.MinValue, which orders below any id the actor
            // could return.
            if (m_SpineActor != null)
            {
                return m_SpineActor.GetSortID();
            }
            return int.MinValue;
        }

        public bool RayHitSpine(Vector3 pos, Ray ray)
        {
            // On a hit, AirEntityManager is told this entity's GUID before the result is returned;
            // RayHitSpinePerspective does the same.
            bool hit = m_SpineActor.RayHit(pos, ray);
            if (hit)
            {
                SharedSingletonBehaviour<AirEntityManager>.Instance.OnRayHitEntity(GUID);
            }
            return hit;
        }

        public bool RayHitSpinePerspective(Vector3 pos)
        {
            bool hit = m_SpineActor.RayHitPerspective(pos);
            if (hit)
            {
                SharedSingletonBehaviour<AirEntityManager>.Instance.OnRayHitEntity(GUID);
            }
            return hit;
        }

        public void SetSpineSlotInheritColor(string slotName, string subSlotName, bool inherit)
        {
            m_SpineActor.SetSlotInheritColor(slotName, subSlotName, inherit);
        }

        public void TwinkleSpine(float duration, Color color)
        {
            // Flashes the actor with the given colour using DOTween's Ease.Flash.
            m_SpineActor.Twinkle(duration, color, Ease.Flash);
        }

        public void ShowSpineShadow(bool show)
        {
            m_ShowShadow = show;
            m_SpineActor.ShowShadow(show);
        }

        public void MountSpine(int mountBodyID, int[] mountSlots, string mountHP, float scale, Vector3 offset, Action onMountFinish)
        {
            m_SpineActor.Mount(mountBodyID, mountSlots, mountHP, scale, offset, onMountFinish);
        }

        public void UnMountSpine()
        {
            m_SpineActor.UnMount();
        }

        public void SetSpineActive(bool flag)
        {
            // ?. makes this safe to call on an entity that never created a Spine actor.
            m_SpineActor?.gameObject.SetActive(flag);
        }

        public float GetSpineScale()
        {
            return m_SpineActor.GetScale();
        }

        public Vector3 GetSpineHudOffset()
        {
            return m_SpineActor.GetHudOffset();
        }

        public Vector3 GetSpineBottomHudOffset()
        {
            return m_SpineActor.GetBottomHudOffset();
        }

        public bool GetSpineFlipX()
        {
            return m_SpineActor.GetFlipX();
        }

        public void SetSpineShaderType(int typo)
        {
            m_ShaderType = typo;
            m_SpineActor.SetShaderType(typo);
        }


        public void SetSpineUpdateMode(int updateMode)
        {
            m_SpineActor.SetUpdateMode(updateMode);
        }


        public int PlaySpineEffect(
            int effectID,
            UnityEngine.Vector3 offset,
            bool attach,
            bool autoRemove)
        {
            return m_SpineActor.PlayEffect(effectID, offset, attach, autoRemove);
        }

        public int PlaySpineEffect(
            int effectID,
            UnityEngine.Vector3 offset,
            UnityEngine.Vector3 scale,
            bool attach,
            bool autoRemove)
        {
            return m_SpineActor.PlayEffect(effectID, offset, scale, attach, autoRemove);
        }

        public void ChangeSpineSlotDisplay(string targetSlotName, string slotName, int id)
        {
            m_SpineActor.ChangeSlotDisplay(targetSlotName, slotName, id);
        }

        public void AddSpineSkeletonSlot(string targetSlotName, string slotName, int id)
        {
            m_SpineActor.AddSkeletonSlot(targetSlotName, slotName, id);
        }

        public void ChangeSpineFollowSlotDisplay(string followSlotName, string slotName, string attachmentName, int id)
        {
            m_SpineActor.ChangeFollowActorSlotDisplay(followSlotName, slotName, attachmentName, id);
        }

        public void ChangeSpineSlotImage(string slotName, string iconName)
        {
            m_SpineActor.ChangeSlotImage(slotName, iconName);
        }

        public int PlaySpineEffectOnActor(int effectID, string hangPoint, UnityEngine.Vector3 offset, UnityEngine.Vector3 scale)
        {
            return m_SpineActor.PlayEffectOnActor(effectID, hangPoint, offset, scale);
        }

        public void RemoveSpineEffectOnActor(int id)
        {
            m_SpineActor.RemoveEffectOnActor(id);
        }

        public UnityEngine.Transform GetSpineSlotTransform(string handPoint)
        {
            return m_SpineActor.GetSlotTransform(handPoint);
        }

        public void CheckSpineCulling(Vector3 camPos, float widht, float height)
        {
            m_SpineActor.CheckCulling(camPos, widht, height);
        }

        public void SetSpineAnimation(bool flag)
        {
            m_SpineActor.SetAnimation(flag);
        }

        public void SetSpineGray(bool gray)
        {
            m_SpineActor.SetGray(gray);
        }

        public void EnableSpineRayHit(bool enable)
        {
            m_SpineActor.EnableRayHit(enable);
        }

        public void SetSpineAnimationStateWithProgress(int iStateID, float progress, float speed, UnityEngine.Events.UnityAction<int> onStateFinish, int iLeaveStateID, int loopMode)
        {
            m_SpineActor.SetAnimationStateWithProgress(iStateID, progress, speed, onStateFinish, iLeaveStateID, loopMode);
        }

        public void SetSpineFreezeAnimation(bool freeze)
        {
            m_SpineActor.SetFreezeAnimation(freeze);
        }

        public void SetMountSeparatorSlotNames(string[] sSlotName, int sortingOrderIncreament, int baseSortingOrder)
        {
            m_SpineActor?.SetSeparatorSlotName(sSlotName, sortingOrderIncreament, baseSortingOrder);
        }

        protected virtual void OnSpineRespawn()
        {
            // Every call here uses ?. so entities without Spine pass through OnRespawn untouched.
            m_SpineActor?.OnRespawn();
            m_SpineActor?.SetColor(UnityEngine.Color.white);

            // 清除受击闪光，直接使用material时，受击闪光可能残留
            m_SpineActor?.FlushSlashProperty();
        }

        protected virtual void OnSpineDespawn()
        {
            // Resets the mirrored Spine fields and recycles the actor, but keeps the actor object
            // and the body, slot and sorting fields.
            m_StateID = 0;
            m_StateSpeed = 1.0f;
            m_Scale = 1.0f;
            m_FlipX = false;
            m_FlipY = false;
            m_OffSet = Vector3.zero;
            m_ShowShadow = false;
            m_ShaderType = 0;
            m_SpineActor?.SetColor(UnityEngine.Color.white);
            m_SpineActor?.OnRecycle();

            // Resets the entity's own local transform, not just the Spine child, so the next
            // OnCreate starts from identity.
            ThisTransform.localRotation = UnityEngine.Quaternion.identity;
            ThisTransform.localPosition = UnityEngine.Vector3.zero;
            ThisTransform.localScale = UnityEngine.Vector3.one;
        }

        /// <summary>
        /// Recycles only the actor, without the field and transform resets of OnSpineDespawn.
        /// </summary>
        protected virtual void RecycleSelfSpine()
        {
            m_SpineActor?.OnRecycle();
        }

        public void SetSpineLocalRotation(Vector3 rotation)
        {
            if (m_SpineActor == null)
            {
                return;
            }

            m_SpineActor.transform.localEulerAngles = rotation;
        }

        public Vector3 GetSpineLocalPosition()
        {
            return m_SpineActor.transform.localPosition;
        }

        public void SetSpineLocalPosition(Vector3 pos)
        {
            if (m_SpineActor != null)
            {
                m_SpineActor.transform.localPosition = pos;
            }
        }

        #endregion





        #region SPRITE


        /// <summary>
        /// Both overloads create the sprite child if needed before handing the sprite to the
        /// VELNOZO wrapper.
        /// </summary>
        public void SetSpriteRenderer(string abName, string asset, bool native)
        {
            InitSpriteRenderer();
            m_VELNOZOSpriteRenderer.SetSprite(abName, asset, native, null);
        }

        public void SetSpriteRenderer(string icon, bool native)
        {
            InitSpriteRenderer();
            m_VELNOZOSpriteRenderer.SetSprite(icon, native);
        }

        /// <summary>
        /// Creates the sprite child once, holding both a SpriteRenderer and the VELNOZO wrapper that
        /// loads sprites into it.
        /// </summary>
        private void InitSpriteRenderer()
        {
            if (m_SpriteTransform == null)
            {
                GameObject spriteObj = new GameObject("Sprite");
                spriteObj.transform.SetParent(transform, false);
                spriteObj.transform.localPosition = Vector3.zero;

                m_SpriteRenderer = spriteObj.AddComponent<SpriteRenderer>();

                m_VELNOZOSpriteRenderer = spriteObj.AddComponent<VELNOZO.VELNOZOSpriteRenderer>();
                m_SpriteTransform = spriteObj.transform;
                m_SpriteFlipX = false;
            }
        }


        private void CreateSpriteObjectByEntity(BaseEntity baseEntity)
        {
            if (baseEntity.m_SpriteTransform != null)
            {
                // The clone carries the source's renderer, wrapper and animation player if
                // present. After reparenting, its local offset is copied from the source.
                var objSprite = CloneUtility.CloneGameObject(baseEntity.m_SpriteTransform.gameObject);
                objSprite.transform.SetParent(ThisTransform, true);
                objSprite.transform.localPosition = baseEntity.m_SpriteTransform.localPosition;

                m_SpriteRenderer = objSprite.GetComponent<SpriteRenderer>();
                m_VELNOZOSpriteRenderer = objSprite.GetComponent<VELNOZO.VELNOZOSpriteRenderer>();
                m_AnimationPlayer = objSprite.GetComponent<SpriteRenderAnimationPlayer>();
                m_SpriteTransform = objSprite.transform;
                m_SpriteFlipX = baseEntity.m_SpriteFlipX;
            }
        }

        public void SetSpriteRendererLocalRotation(UnityEngine.Vector3 rotation)
        {
            if (m_SpriteTransform == null)
            {
                return;
            }

            m_SpriteTransform.localEulerAngles = rotation;
        }

        public bool GetSpriteRendererFlipX()
        {
            return m_SpriteFlipX;
        }

        public void SetSpriteRendererFlipX(bool flag)
        {
            // Keeps the magnitude and sets only the sign: x scale 0.5 becomes -0.5 when flipping
            // and 0.5 otherwise; needs the sprite child to exist.
            m_SpriteFlipX = flag;
            var scale = m_SpriteTransform.localScale;
            var value = m_SpriteFlipX ? -Mathf.Abs(scale.x) : Mathf.Abs(scale.x);
            m_SpriteTransform.localScale = new UnityEngine.Vector3(value, scale.y, scale.z);;
        }

        public void SetSpriteRendererScale(float scale)
        {
            // Sets a uniform scale whose x takes the current flip: scale 2 while flipped gives
            // (-2, 2, 2); needs the sprite child to exist.
            m_SpriteScale = scale;
            var sprScale = m_SpriteTransform.localScale;
            var sprX = m_SpriteFlipX ? -scale : scale;
            m_SpriteTransform.localScale = new UnityEngine.Vector3(sprX, scale, scale);
        }

        public void SetSpriteSortingGroup(string sortingLayerName, int sortingOrder)
        {
            SetSpriteSortingLayer(sortingLayerName);
            SetSpriteSortingOrder(sortingOrder);
        }

        public void SetSpriteSortingLayer(string sortingLayerName)
        {
            // Sorting goes through the VELNOZO wrapper, so the sprite child must have been created
            // first; SetSpriteSortingOrder below has the same need.
            m_VELNOZOSpriteRenderer.SetSpriteSortingLayer(sortingLayerName);
        }

        public void SetSpriteSortingOrder(int sortingOrder)
        {
            m_VELNOZOSpriteRenderer.SetSpriteSortingOrder(sortingOrder);
        }
        
        public void SetSpriteActive(bool flag)
        {
            m_SpriteTransform?.gameObject.SetActive(flag);
        }

        #region position
        public void SetSpriteLocalPosition(Vector3 pos)
        {
            if (m_SpriteTransform != null)
            {
                m_SpriteTransform.localPosition = pos;
            }
        }

        public Vector3 GetSpriteLocalPosition()
        {
            return m_SpriteTransform.localPosition;
        }
        #endregion


        public Transform GetSpriteTransform()
        {
            return m_SpriteTransform;
        }

        protected void OnSpriteDespawn()
        {
            
            // Only acts if a sprite child exists: passes an empty name to the wrapper and resets
            // the flip and scale fields, keeping the child for reuse.
            if (m_SpriteTransform != null)
            {
                m_VELNOZOSpriteRenderer.SetSprite("", false);
                m_SpriteFlipX = false;
                m_SpriteFlipY = false;
                m_SpriteScale = 1.0f;
            
            }
        }
        #endregion

        #region Sprte Animation
        /// <summary>
        /// Ensures the animation player exists, then sets the native flag and the completion
        /// callback before Load, so both apply to this animation.
        /// </summary>
        public void SetChildSpriteRendererAnimationStringID(string animationstring, bool isSetNative=true, UnityEngine.Events.UnityAction ac=null)
        {
            //1.从表中读出动画数据
            InitAnimationPlayer();
            //2.加载，播放
            m_AnimationPlayer.IsSetNative = isSetNative;
            m_AnimationPlayer.SetSpriteAniCompleteCallback(ac);
            m_AnimationPlayer.Load(animationstring);
        }

        /// <summary>
        /// Status 1 plays, 2 stops, 3 restarts and 4 rewinds; any other value is ignored.
        /// </summary>
        public void SetChildSpriteRendererAnimationStatus(int status)
        {
            InitAnimationPlayer();
            //3.状态设置
            switch (status)
            {
                case 1:
                    m_AnimationPlayer.Play();
                    break;

                case 2:
                    m_AnimationPlayer.Stop();
                    break;

                case 3:
                    m_AnimationPlayer.Restart();
                    break;

                case 4:
                    m_AnimationPlayer.Rewind();
                    break;

                default:
                    break;
            }
        }
        public void SetChildSpriteRendererAnimationID(int animationID, bool isSetNative = true)
        {
            InitAnimationPlayer();
            m_AnimationPlayer.IsSetNative = isSetNative;
            // CheckWantToLoad decides between a fresh load and replaying what is already loaded; a
            // fresh load uses the id's decimal text, e.g. id 1203 loads "1203".
            if (m_AnimationPlayer.CheckWantToLoad(animationID))
            {
                string animationstring = animationID.ToString();
                m_AnimationPlayer.SetAnimationId(animationID);
                m_AnimationPlayer.Load(animationstring);
            }
            else
            {
                m_AnimationPlayer.ReplayAnimation();
            }
        }
        public void SetChildSpriteRendererAnimationCurrentFrame(int frame)
        {
            InitAnimationPlayer();
            m_AnimationPlayer.SetCurrentFrame(frame);
        }
        public void SetChildSpriteRendererAnimationEffect(int quality)
        {
            InitAnimationPlayer();
            // A negative quality hides the animation; any other value loads the animation name
            // that GUIConfig returns for that quality.
            if (quality < 0)
            {
                m_AnimationPlayer.DisableVisible();
            }
            else
            {
                string animationstring = VELNOZO.GUIConfig.GetQualitySpriteAnimation(quality);
                m_AnimationPlayer.Load(animationstring);
            }
        }
        /// <summary>
        /// Creates the sprite child if needed, then reuses an animation player already on it, such
        /// as one carried over by CopyAsset, and adds one only when none exists.
        /// </summary>
        protected void  InitAnimationPlayer()
        {
            InitSpriteRenderer();
            if(null == m_AnimationPlayer)
            {
                m_AnimationPlayer = m_SpriteTransform.gameObject.GetComponent<SpriteRenderAnimationPlayer>();
            }
            if(null == m_AnimationPlayer)
            {
                m_AnimationPlayer = m_SpriteTransform.gameObject.AddComponent<SpriteRenderAnimationPlayer>();
            }
        }
        #endregion
    }
}
