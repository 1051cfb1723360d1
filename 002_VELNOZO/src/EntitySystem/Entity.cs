/*
 * Wraps a pooled scene object that drives one of three interchangeable render backends (a 3D Actor
 * component, a DragonBones child or a Spine child) through the shared m_IActor reference, and
 * caches display settings so they survive a swap between backends. Each frame, Update first merges
 * newly added update-event modules in executionOrder and runs them. It then advances the move,
 * rotation and scale tweens, updates the troop display and, if enabled, copies the camera
 * rotation. A static ObjectLookup registers live entities: OnSpwan or OnRespawn registers the
 * entity and sets GUID, OnDespawn recycles modules, backend and troops and unregisters, and Delete
 * unregisters and then destroys. Action, command and audio modules are created lazily and
 * registered through AddEntityModule.
 */
using DG.Tweening;
using Common;
using GameState.Command;
using Vector3 = UnityEngine.Vector3;
using Quaternion = UnityEngine.Quaternion;
using GameCore;
using ActorSystem;
using System.Collections.Generic;
using EntitySystem.EntityModule;
using UnityEngine;
using UnityEngine.Events;
using System.Linq;
using IsoTilemapGame;

namespace EntitySystem
{
    public class Entity : MonoBehaviour, IEntity,IObjectLookupItem
    {
        /// <summary>
        /// Shared registry of live entities; GUID values come from it, and the static queries
        /// GetEntities, GetObject, Count and ClearEntity read it.
        /// </summary>
        private static ObjectLookup<Entity> sLookup = new ObjectLookup<Entity>();
        /// <summary>
        /// Tilemap objects this entity occupies; SetTile and RemoveTile keep it free of duplicates,
        /// and OnRemoveAllTile empties it on despawn or delete.
        /// </summary>
        protected List<TilemapObject> m_TileRef = new List<TilemapObject>();
        /// <summary>
        /// Set only by Init; CurrentAnimationID reads it directly, so that property stays 0 for
        /// DragonBones or Spine bodies.
        /// </summary>
        protected Actor m_Actor = null;
		protected System.Action<int> m_onActorBodyLoadFinish = null;
        protected DragonBonesActor m_dragonBonesActor = null;
        protected ActionSystem.SpineActor m_SpineActor = null;
        /// <summary>
        /// The backend currently in use; most forwarding methods call it without a null check, so
        /// Init or one of the InitDragon overloads must run before them.
        /// </summary>
        protected IActor m_IActor = null;
        /// <summary>
        /// Is3DActor and IsSpine pick the branch that ChangeBody takes; Init sets the first, and
        /// the Create*Actor helpers set the second.
        /// </summary>
        public bool Is3DActor = false;
        public bool IsSpine = false;
        protected bool m_IsLookAtCamera = false;
        public Transform ThisTransform = null;
        public float m_StateSpeed = 1.0f;
        public int m_StateID = 0;
        private float m_Scale = 1.0f;
        /// <summary>
        /// The flip, shadow and shader fields, together with m_offSet, cache the last values given
        /// to their setters so ChangeBody can reapply them when it swaps between DragonBones and
        /// Spine; OnDespawn resets them to these defaults.
        /// </summary>
        private bool m_flipX = false;
        private bool m_flipY = false;
        private bool m_showShadow = false;
        private int m_shaderType = 0;
        /// <summary>
        /// Cached by SetSortingLayer, SetSortingOrder and the sortOrder overload of InitDragon, and
        /// reapplied on a backend swap; the other InitDragon overloads don't write them, and
        /// OnDespawn doesn't reset them.
        /// </summary>
        private string m_sortingLayer;
        private int m_sortingOrder;
        private Vector3 m_offSet = Vector3.zero;
        //EntityModule
        protected List<IEntityModule> m_EntityModules = new List<IEntityModule>();
        /// <summary>
        /// Modules implementing IUpdateEvent, kept sorted by executionOrder; new ones wait in
        /// m_UpdateEventsAppendQueue until the start of the next Update.
        /// </summary>
        protected List<IUpdateEvent> m_UpdateEvents = new List<IUpdateEvent>();
        /// <summary>
        /// Invoked only from DeleteSelf, not on pooled despawn.
        /// </summary>
        protected List<IOnDestroyEvent> m_OnDestroyEvents = new List<IOnDestroyEvent>();
        protected Queue<IUpdateEvent> m_UpdateEventsAppendQueue = new Queue<IUpdateEvent>();
        protected ActionModule m_ActionModule = null;
        protected AudioModule m_AudioModule = null;
        protected CommandModule m_CommandModule = null;
        protected Troops m_Troops = null;
        /// <summary>
        /// Tween state for MoveTo, RotationTo and ScaleTo; each is advanced in Update and written
        /// to the transform or scale only on frames where its Update returns true.
        /// </summary>
        protected LerpDataEx<Vector3> m_MoveToData = new LerpDataEx<Vector3>(Vector3.zero, Vector3.zero, Vector3.Lerp);
        protected LerpDataEx<Quaternion> m_RotationToData = new LerpDataEx<Quaternion>(Quaternion.identity, Quaternion.identity, Quaternion.Lerp);
        protected LerpDataEx<float> m_ScaleToData = new LerpDataEx<float>(1.0f, 1.0f, Mathf.Lerp);

        /// <summary>
        /// Caches the transform so per-frame code uses ThisTransform, and gives both speed
        /// properties a starting value of 1.
        /// </summary>
        private void Awake()
        {
            ThisTransform = transform;
            DefaultMoveSpeed = 1.0f;
            DefaultMoveSpeed = 1.0f;
            MoveSpeed = 1.0f;
        }

        /// <summary>
        /// Sorts in ascending order: modules with orders 10, -5 and 0 run as -5, 0, 10. List.Sort
        /// is not stable, so modules with equal orders have no guaranteed relative order.
        /// </summary>
        private int CompareUpdateEvent(IUpdateEvent a, IUpdateEvent b)
        {
            return a.executionOrder - b.executionOrder;
        }

        private void Update()
        {
            //应该不会频繁AddEntity吧
            if(m_UpdateEventsAppendQueue.Count > 0)
            {
                // Draining the queue here, before the loop, keeps a module added during some
                // OnUpdate call from changing m_UpdateEvents mid-iteration; that module starts
                // running on the next frame. The list is re-sorted only when something was added.
                while(m_UpdateEventsAppendQueue.Count > 0)
                {
                    m_UpdateEvents.Add(m_UpdateEventsAppendQueue.Dequeue());
                }
                m_UpdateEvents.Sort(CompareUpdateEvent);
            }
            for (int i = 0;i < m_UpdateEvents.Count; ++i)
            {
                m_UpdateEvents[i].OnUpdate();
            }

            // Tweens run after the modules, so while a tween is active it overwrites any direct
            // position, rotation or scale change a module made in the same frame.
            float deltaTime = Time.deltaTime;
            if(m_MoveToData.Update(deltaTime))
            {
                ThisTransform.position = m_MoveToData.Value;
            }
            if (m_RotationToData.Update(deltaTime))
            {
                ThisTransform.rotation = m_RotationToData.Value;
            }
            if (m_ScaleToData.Update(deltaTime))
            {
                SetScale(m_ScaleToData.Value);
            }
            // LookAtCamera runs last, so while look-at is on it overrides the rotation tween
            // written above.
            updateJunZheng(deltaTime);
            LookAtCamera();
        }

        /// <summary>
        /// Sets up the 3D Actor backend. The Actor component is added once and then reused, and the
        /// caller's callback is stored and reached through OnBodyLoadFinish. A modelId of 0 or less
        /// skips loading. A behaviorCount above zero also creates the action module and a command
        /// module with that many layers.
        /// </summary>
        public void Init(int modelId, int behaviorCount, System.Action<int> onloadFinish = null)
        {
            Is3DActor = true;
            if (m_Actor == null)
            {
                m_Actor = gameObject.AddComponent<Actor>();
            }

			m_onActorBodyLoadFinish = onloadFinish;
            // The callback is wired before LoadMainAsset so the load has a handler to report to.
            m_Actor.SetBodyLoadCallback(OnBodyLoadFinish, null);

            m_IActor = m_Actor;

            if (behaviorCount > 0)
            {
                InitializeActionModule();
                InitializeCommandModule(behaviorCount);
            }

			if (modelId > 0)
			{
				m_Actor.LoadMainAsset(modelId);
			}
        }

		/// <summary>
		/// Converts the loaded attachment slot to its id for the int callback given to Init; a null
		/// callback is skipped.
		/// </summary>
		void OnBodyLoadFinish(AttachmentSlot o,bool changeSkeleton)
		{
			if (m_onActorBodyLoadFinish != null)
			{
				m_onActorBodyLoadFinish.Invoke(o.GetID());
			}
		}

        /// <summary>
        /// Only a Spine backend receives the manager; with other backends this does nothing.
        /// </summary>
        public void SetCullableManager(CullableManager manager)
        {
            m_SpineActor?.SetCullableManager(manager);
        }
		/// <summary>
		/// Reuses an existing DragonBones child, and m_IActor is pointed at it only on first
		/// creation, so code switching back to it must assign m_IActor itself, as ChangeBody does.
		/// </summary>
		private void CreateDragonBonesActor()
		{
            IsSpine = false;
            if (m_dragonBonesActor == null)
            {
                GameObject go = new GameObject("DragonActor");
                go.transform.SetParent(this.transform, false);
                m_dragonBonesActor = go.AddComponent<DragonBonesActor>();
                m_IActor = m_dragonBonesActor;
            }
		}

        /// <summary>
        /// Same reuse rule as CreateDragonBonesActor, applied to the Spine child.
        /// </summary>
        private void CreateSpineActor()
        {
            IsSpine = true;
            if(m_SpineActor == null)
            {
                GameObject go = new GameObject("SpineActor");
                go.transform.SetParent(this.transform, false);
                m_SpineActor = go.AddComponent<ActionSystem.SpineActor>();
                m_IActor = m_SpineActor;
            }
        }

        /// <summary>
        /// Chooses Spine or DragonBones from the body id through DragonBonesConfig. This overload
        /// sets the sorting layer on the backend without caching it, so a later swap in ChangeBody
        /// reapplies only what m_sortingLayer and m_sortingOrder already hold.
        /// </summary>
        public void InitDragon(int bodyID, int[] slots, string sortingLayer, float scale = 0.4f,bool isGUI = false, System.Action onLoadFinish = null, bool small = false)
		{
            if (Singleton<DragonBonesConfig>.Instance().IsSpineBody(bodyID))
            {
                CreateSpineActor();
                m_SpineActor.LoadBody(bodyID, slots, isGUI, scale, false, onLoadFinish, small);
                m_SpineActor.SetSortingLayer(sortingLayer);
            } 
            else
            {
                CreateDragonBonesActor();
                m_dragonBonesActor.LoadBody(bodyID, slots, isGUI, scale, false, onLoadFinish, small);
                m_dragonBonesActor.SetSortingLayer(sortingLayer);
            }
		}
        
        /// <summary>
        /// Makes the same backend choice, but caches layer, order and scale first so that a later
        /// backend swap in ChangeBody can restore them.
        /// </summary>
        public void InitDragon(int bodyID, int[] slots, string sortingLayer, int sortOrder, float scale = 0.4f, bool isGUI = false, System.Action onLoadFinish = null, bool small = false)
        {
            m_sortingLayer = sortingLayer;
            m_sortingOrder = sortOrder;
            m_Scale = scale;
            if (Singleton<DragonBonesConfig>.Instance().IsSpineBody(bodyID))
            {
                CreateSpineActor();
                m_SpineActor.LoadBody(bodyID, slots, isGUI, scale, false, onLoadFinish, small);
                m_SpineActor.SetSortingLayer(sortingLayer);
                m_SpineActor.SetSortingOrder(sortOrder);
            }
            else
            {
                CreateDragonBonesActor();
                m_dragonBonesActor.LoadBody(bodyID, slots, isGUI, scale, false, onLoadFinish, small);
                m_dragonBonesActor.SetSortingLayer(sortingLayer);
                m_dragonBonesActor.SetSortingOrder(sortOrder);
            }
        }

		/// <summary>
		/// Always uses DragonBones, and selects the body by name.
		/// </summary>
		public void InitDragon(string bodyName, List<string> slotComponnets, string sortingLayer, float scale = 0.4f, bool isGUI = false)
		{
            CreateDragonBonesActor();
            m_dragonBonesActor.LoadBody(bodyName, slotComponnets, isGUI, scale);
            m_dragonBonesActor.SetSortingLayer(sortingLayer);
		}

        /// <summary>
        /// The 3D actor, or a new body of the same kind as the current one, is reloaded in place.
        /// When the new body needs the other 2D backend, the old backend's pending load callback is
        /// invoked first and the other backend is created or reused and made current. The old
        /// backend is recycled only inside the new body's load-finished callback, so it stays until
        /// that load completes. For example, when Spine is current and the new id is not a Spine
        /// body, CreateDragonBonesActor sets IsSpine to false, so a later ChangeBody with a Spine
        /// id takes the final branch.
        /// </summary>
        public void ChangeBody(int bodyID, int[] slots,bool isGUI,float scale = 0.4f,bool small = false)
        {
            if (Is3DActor)
            {
                m_IActor.LoadBody(bodyID, slots, isGUI, scale, false, null, small);
            } 
            else if(IsSpine)
            {
                if (!Singleton<DragonBonesConfig>.Instance().IsSpineBody(bodyID))
                {
                    m_SpineActor?.InvokeLoadFinish();
                    CreateDragonBonesActor();
                    // Needed because CreateDragonBonesActor assigns m_IActor only when it first
                    // builds the child.
                    m_IActor = m_dragonBonesActor;

                    m_dragonBonesActor.LoadBody(bodyID, slots, isGUI, scale, false, () =>
                    {
                        m_SpineActor?.OnRecycle();
                    }, small);
                    m_dragonBonesActor.SetSortingLayer(m_sortingLayer);
                    m_dragonBonesActor.SetSortingOrder(m_sortingOrder);

                    // The new backend starts without the previous one's settings, so the cached
                    // flip, offset, shadow and shader values are pushed to it here.
                    m_IActor.SetFlipX(m_flipX);
                    m_IActor.SetFlipY(m_flipY);
                    m_IActor.SetOffset(m_offSet);
                    m_IActor.ShowShadow(m_showShadow);
                    m_IActor.SetShaderType(m_shaderType);
                }
                else
                {
                    m_IActor.LoadBody(bodyID, slots, isGUI, scale, false, null, small);
                }
            }
            else
            {
                if (Singleton<DragonBonesConfig>.Instance().IsSpineBody(bodyID))
                {
                    m_dragonBonesActor?.InvokeLoadFinish();
                    CreateSpineActor();
                    m_IActor = m_SpineActor;

                    m_SpineActor.LoadBody(bodyID, slots, isGUI, scale, false, () =>
                    {
                        m_dragonBonesActor?.OnRecycle();
                    }, small);
                    m_SpineActor.SetSortingLayer(m_sortingLayer);
                    m_SpineActor.SetSortingOrder(m_sortingOrder);

                    m_IActor.SetFlipX(m_flipX);
                    m_IActor.SetFlipY(m_flipY);
                    m_IActor.SetOffset(m_offSet);
                    m_IActor.ShowShadow(m_showShadow);
                    m_IActor.SetShaderType(m_shaderType);
                }
                else
                {
                    m_IActor.LoadBody(bodyID, slots, isGUI, scale, false, null, small);
                }
                    return;
            }
        }
        public void LoadSlot(string targetSlotName,int slotID, bool small = false)
        {
            m_IActor.LoadSlot(targetSlotName, slotID, small);
        }

        public void HideSlot(string slotName)
        {
            m_IActor.HideSlot(slotName);
        }

        /// <summary>
        /// This name-based overload loads through whatever backend is current, without the Spine or
        /// DragonBones check.
        /// </summary>
        public void ChangeBody(string bodyName,List<string> slotComponnets,bool isGUI,float scale = 0.4f)
        {
            m_IActor.LoadBody(bodyName, slotComponnets, isGUI, scale);
        }

        public Transform GetActorTransform()
        {
            return m_IActor.ModelRoot;
        }

        /// <summary>
        /// StopRotation and StopScaleTo let callers choose the Stop flag; StopMoveTo always passes
        /// false.
        /// </summary>
        public void StopMoveTo()
        {
            m_MoveToData.Stop(false);
        }
        /// <summary>
        /// Starts from the current position with no delay. With faceTo the transform turns to face
        /// pos at once instead of turning over the tween.
        /// </summary>
        public void MoveTo(Vector3 pos,bool faceTo,float duration, int ease, System.Action onComplete)
        {
            m_MoveToData.SetData(duration, ThisTransform.position, pos, (Ease)ease, 0, onComplete);
            if (faceTo)
				ThisTransform.LookAt(pos);
        }

        public void StopRotation(bool complete = false)
        {
            m_RotationToData.Stop(complete);
        }

        /// <summary>
        /// speed is in degrees per second, measured from the rotation at call time: turning 90
        /// degrees at speed 45 gives a 2 second tween.
        /// </summary>
        public void RotationTo(Vector3 eulerAngles,float speed,float delay,int ease,System.Action onComplete)
        {
            Quaternion dst = Quaternion.Euler(eulerAngles);
            float duration = Quaternion.Angle(ThisTransform.rotation, dst) / speed;
            m_RotationToData.SetData(duration, ThisTransform.rotation, dst, (Ease)ease, delay, onComplete);
        }

        public void StopScaleTo(bool complete = false)
        {
            m_ScaleToData.Stop(complete);
        }
        /// <summary>
        /// Starts from the scale the backend reports rather than from m_Scale; each step is applied
        /// in Update through SetScale, which also updates m_Scale.
        /// </summary>
        public void ScaleTo(float dstSize,float duration,float delay,int ease,System.Action onComplete)
        {
            float beginSize = GetScale();
            m_ScaleToData.SetData(duration, beginSize, dstSize, (Ease)ease, delay, onComplete);
        }

        public Transform GetActorRootTransform()
        {
            return m_IActor.GetRootTransform();
        }

        public void DoLocalMove(Vector3 targetValue, float loopTime)
        {
            m_IActor.DOLocalMove(targetValue, loopTime);
        }
        public void DoLocalMove(Vector3 targetValue, float speed, int ease)
        {
            m_IActor.DOLocalMove(targetValue, speed, ease);
        }

        public void StopLocalMove()
        {
            m_IActor.StopLocalMove();
        }

        public void SetColor(UnityEngine.Color color)
        {
            m_IActor.SetColor(color);
        }

        public UnityEngine.Color GetColor()
        {
            return m_IActor.GetColor();
        }

        public void FadeToColor(UnityEngine.Color col, float duration, System.Action onComplete = null,float delayTime = 0.0f)
        {
            m_IActor.FadeToColor(col, duration, delayTime, onComplete);
        }

        public Vector3 GetPosition()
        {
            return ThisTransform.position;
        }

        public void SetPosition(Vector3 pos)
        {
            ThisTransform.position = pos;
        }

        /// <summary>
        /// Caching the layer here, and the order in SetSortingOrder, lets ChangeBody reapply both
        /// after a backend swap.
        /// </summary>
        public void SetSortingLayer(string sortingLayerName)
        {
            m_sortingLayer = sortingLayerName;
            m_IActor.SetSortingLayer(sortingLayerName);
        }

        public void SetSortingOrder(int orderInLayer)
        {
            m_sortingOrder = orderInLayer;
            m_IActor.SetSortingOrder(orderInLayer);
        }

        /// <summary>
        /// The state id and speed are stored in public fields so other code can read what was last
        /// requested; the finish callback is passed straight to the backend.
        /// </summary>
        public void RunAnimator(int stateID,float speed = 1.0f, UnityAction<int> onStateFinish = null)
        {
            m_StateID = stateID;
            m_StateSpeed = speed;
            m_IActor.SetAnimationState(stateID, speed, onStateFinish);
        }

        public void RunAnimatorState(int iStateID, float speed,int iLeaveStateID,int loopMode, UnityAction<int> onStateFinish)
        {
            m_StateID = iStateID;
            m_StateSpeed = speed;
            m_IActor.SetAnimationState(iStateID, speed, onStateFinish, iLeaveStateID, loopMode);
        }

        public void SetAnimatorSpeed(float speed)
        {
            m_StateSpeed = speed;
            m_IActor.SetAnimationSpeed(speed);
        }

        /// <summary>
        /// The default of -1 is also what m_StateID records.
        /// </summary>
        public void StopAnimator(int iState = -1, float progress = 0f)
        {
            m_StateID = iState;
            m_IActor.StopAnimationState(iState, progress);
        }

        /// <summary>
        /// Called every frame by the scale tween in Update, as well as directly by callers.
        /// </summary>
        public void SetScale(float scale)
        {
            m_Scale = scale;
            m_IActor.SetScale(scale);
        }

        public void SetFlipX(bool flip)
        {
            m_flipX = flip;
            m_IActor.SetFlipX(flip);
        }

        public void SetFlipY(bool flip)
        {
            m_flipY = flip;
            m_IActor.SetFlipY(flip);
        }

        public void SetActorOffset(Vector3 offset)
        {
            m_offSet = offset;
            m_IActor.SetOffset(offset);
        }

        /// <summary>
        /// Returns int.MinValue when no backend exists, which puts such an entity before all others
        /// in an ascending sort.
        /// </summary>
        public int SortingID()
        {
            if (m_IActor != null)
            {
                return m_IActor.GetSortID();
            }
            return int.MinValue;
        }

        /// <summary>
        /// A hit is also reported to EntityManager by GUID before returning, so callers need not
        /// report it.
        /// </summary>
        public bool RayHit(Vector3 pos, Ray ray)
        {
            bool hit =  m_IActor.RayHit(pos,ray);
            if(hit)
            {
                SharedSingletonBehaviour<EntityManager>.Instance.OnRayHitEntity(GUID);
            }
            return hit;
        }

        /// <summary>
        /// Same hit reporting as RayHit, using the backend's perspective test.
        /// </summary>
        public bool RayHitPerspective(Vector3 pos)
        {
            bool hit = m_IActor.RayHitPerspective(pos);
            if (hit)
            {
                SharedSingletonBehaviour<EntityManager>.Instance.OnRayHitEntity(GUID);
            }
            return hit;
        }

        public void SetSlotInheritColor(string slotName,string subSlotName,bool inherit)
        {
            m_IActor.SetSlotInheritColor(slotName, subSlotName,inherit);
        }

        /// <summary>
        /// The twinkle always uses Ease.Flash.
        /// </summary>
        public void Twinkle(float duration,UnityEngine.Color color)
        {
            m_IActor.Twinkle(duration, color, Ease.Flash);
        }

        public void ShowShadow(bool show)
        {
            m_showShadow = show;
            m_IActor.ShowShadow(show);
        }

        public void Mount(int mountBodyID,int[] mountSlots,string mountHP,float scale,Vector3 offset,System.Action onMountFinish = null)
        {
            m_IActor.Mount(mountBodyID, mountSlots, mountHP, scale, offset, onMountFinish);
        }

        public void UnMount()
        {
            m_IActor.UnMount();
        }

        public float GetScale()
        {
            return m_IActor.GetScale();
        }

        public Vector3 GetHudOffset()
        {
            return m_IActor.GetHudOffset();
        }

        public Vector3 GetBottomHudOffset()
        {
            return m_IActor.GetBottomHudOffset();
        }

        public bool GetFlipX()
        {
            return m_IActor.GetFlipX();
        }

        public void SetShaderType(int typo)
        {
            m_shaderType = typo;
            m_IActor.SetShaderType(typo);
        }

        public void SetShaderRenderQueue(int renderQueue, int zTest)
        {
            m_IActor.SetShaderRenderQueue(renderQueue, zTest);
        }

        public void SetUpdateMode(int updateMode)
        {
            m_IActor.SetUpdateMode(updateMode);
        }

        /// <summary>
        /// Only stores the flag; Update applies it every frame through LookAtCamera.
        /// </summary>
        public void SetLookAtCamera(bool lockAtCamera)
        {
            m_IsLookAtCamera = lockAtCamera;
        }

        /// <summary>
        /// Copies the main logic camera's rotation, so the entity faces the way the camera does;
        /// when no map logic camera exists the rotation is left alone.
        /// </summary>
        private void LookAtCamera()
        {
            if(m_IsLookAtCamera && GameFrame.HasMapLogicCamera)
            {
                ThisTransform.rotation = GameFrame.MainLogicCamera.transform.rotation;
            }
        }

        public int PlayEffect(int effectID, Vector3 offset, bool attach, bool autoRemove)
        {
            return m_IActor.PlayEffect(effectID, offset, attach, autoRemove);
        }

        public int PlayEffect(int effectID, Vector3 offset, Vector3 scale, bool attach, bool autoRemove)
        {
            return m_IActor.PlayEffect(effectID, offset, scale, attach, autoRemove);
        }

        [APILevel(260, "20241113,实体特效增加旋转接口", null)]
        public void RotationEffect(int handle, Vector3 rotation)
        {
            m_IActor.RotationEffect(handle, rotation);
        }

        public void ChangeSlotDisplay(string targetSlotName,string slotName, int id)
        {
            m_IActor.ChangeSlotDisplay(targetSlotName, slotName, id);
        }
        
        [APILevel(3, "20230323-alex", null)]
        public void AddSkeletonSlot(string targetSlotName, string slotName, int id)
        {
            m_IActor.AddSkeletonSlot(targetSlotName, slotName, id);
        }

        
        [APILevel(3, "20230323-alex", null)]
        public void ChangeFollowActorSlotDisplay(string followSlotName, string slotName, string attachmentName, int id)
        {
            m_IActor.ChangeFollowActorSlotDisplay(followSlotName, slotName, attachmentName, id);
        }

        public void ChangeSlotImage(string slotName, string iconName)
        {
            m_IActor.ChangeSlotImage(slotName, iconName);
        }

        /// <summary>
        /// Toggles the whole GameObject; Unity doesn't call Update on an inactive object, so
        /// modules, tweens and troops pause while it is hidden.
        /// </summary>
        public void SetVisible(bool visible)
        {
            this.gameObject.SetActive(visible);
        }
        public int PlayEffectOnActor(int effectID, string hangPoint, Vector3 offset, Vector3 scale)
        {
            return m_IActor.PlayEffectOnActor(effectID, hangPoint, offset, scale);
        }

        public void RemoveEffectOnActor(int id)
        {
            m_IActor.RemoveEffectOnActor(id);
        }

        public UnityEngine.Transform GetSlotTransform(string handPoint)
        {
            return m_IActor.GetSlotTransform(handPoint);
        }

        public void CheckCulling(UnityEngine.Vector3 camPos ,float widht,float height)
        {
            m_IActor.CheckCulling(camPos, widht, height);
        }

        public void SetAnimation(bool flag)
        {
            m_IActor.SetAnimation(flag);
        }

        /// <summary>
        /// Duplicate references are ignored, so each tile object is held once.
        /// </summary>
        public void SetTile(TilemapObject iref)
        {
            if(m_TileRef.Contains(iref))
            {
                return;
            }

            m_TileRef.Add(iref);
        }

        /// <summary>
        /// Removing an object that isn't held does nothing.
        /// </summary>
        public void RemoveTile(TilemapObject iref)
        {
            if(!m_TileRef.Contains(iref))
            {
                return;
            }

            m_TileRef.Remove(iref);
            
        }

        /// <summary>
        /// Removal goes through MapManagerInterface by GUID, once for each held reference, before
        /// the local list is cleared; the loop count comes from a copy taken before any removal.
        /// </summary>
        public void OnRemoveAllTile()
        {
            if(m_TileRef.Count > 0)
            {
                List<TilemapObject> list = new List<TilemapObject>(m_TileRef);
                for (int j = 0; j < list.Count; j++)
                {
                    MapManagerInterface.RemoveTilemapObjectWithEntity(GUID, false);
                }
                m_TileRef.Clear();
            }
        }
        
        [APILevel(9, "20230603 alex 添加设置spine变灰的接口", null)]
        public void SetGray(bool gray)
        {
            m_IActor.SetGray(gray);
        }

        /// <summary>
        /// Only a Spine backend has lighting, so this call and SetCustomDynamicLight do nothing for
        /// other backends.
        /// </summary>
        [APILevel(30, "20231227 alex 实体开启光源", null)]
        public void EnableLight(bool enable)
        {
            if(m_SpineActor != null)
            {
                m_SpineActor.EnableLight = enable;
            }          
        }

        [APILevel(230, "20231227 alex 实体开启光源", null)]
        public void SetCustomDynamicLight(string lightID)
        {
            if(m_SpineActor != null)
            {
             	m_SpineActor.SetCustomDynamicLight(lightID);   
            }
        }

        [APILevel(37, "20231227 alex 实体添加点击禁用", null)]
        public void EnableRayHit(bool enable)
        {
            // This method and the two after it skip the call when no backend exists.
            m_IActor?.EnableRayHit(enable);
        }

        [APILevel(40, "20240119 alex Spine添加从指定动画的指定进度开始播放的接口", null)]
        public void SetAnimationStateWithProgress(int iStateID, float progress, float speed, UnityAction<int> onStateFinish, int iLeaveStateID, int loopMode)
        {
            m_IActor?.SetAnimationStateWithProgress(iStateID, progress, speed, onStateFinish, iLeaveStateID, loopMode);
        }

        [APILevel(68, "20240119 alex 冻结动画的播放", null)]
        public void SetFreezeAnimation(bool freeze)
        {
            m_IActor?.SetFreezeAnimation(freeze);
        }

        /// <summary>
        /// Every module added here is recycled in OnDespawn. Modules that implement IOnDestroyEvent
        /// get OnDestroy from DeleteSelf, and IUpdateEvent modules are queued and start updating on
        /// the next Update. There is no duplicate check, so a module added twice is called twice.
        /// </summary>
        public void AddEntityModule(IEntityModule module)
        {
            m_EntityModules.Add(module);

            IOnDestroyEvent destroyEvent = module as IOnDestroyEvent;
            if(destroyEvent != null)
            {
                m_OnDestroyEvents.Add(destroyEvent);
            }
            IUpdateEvent updateEvent = module as IUpdateEvent;
            if(updateEvent != null)
            {
                m_UpdateEventsAppendQueue.Enqueue(updateEvent);
            }
        }
        public float MoveSpeed { get; set; }
        public float DefaultMoveSpeed { get; set;}

        /// <summary>
        /// The layer argument is not used; this returns the main runner, which is null until the
        /// action module exists.
        /// </summary>
        public ActionSystem.ActionRunner GetRuntimeActionRunner(int layer = 0)
        {
            return MainActionRunner;
        }

        public void OnCommandEnd(eCommandType type)
        {
        }

        public void OnCommandStop(eCommandType type)
        {
        }

        public void SetParent(Transform parent,bool worldPositionStays = true)
        {
            ThisTransform.SetParent(parent, worldPositionStays);
        }

        public GameObject GetGameObject()
        {
            return this.gameObject;
        }

        /// <summary>
        /// Read only from the 3D Actor; 0 for other backends.
        /// </summary>
        public int CurrentAnimationID
        {
            get
            {
                if (m_Actor != null)
                {
                    return m_Actor.CurrentAnimationID;
                }
                return 0;
            }
        }

        /// <summary>
        /// ToList builds a new list on each call, so callers may change it without affecting the
        /// lookup.
        /// </summary>
        public static List<Entity> GetEntities()
        {
            return sLookup.Values.ToList();
        }
        public static bool GetObject(int id, out Entity result)
        {
            if (sLookup.Get(id, out result))
                return true;

            return false;
        }
        public static int Count { get { return sLookup.Count; } }
        /// <summary>
        /// DeleteSelf does not unregister, so the lookup is cleared in one step afterwards. Unity
        /// defers Destroy, so the GameObjects remain until the end of the frame.
        /// </summary>
        public static void ClearEntity()
        {
            foreach (var entity in sLookup)
            {
                entity.Value.DeleteSelf();
            }
            sLookup.Clear();
        }

        #region IObject

        public int objectLookupID { get; set; }

        public int GUID {get; private set;}

        static int s_glolabGUID = 0;
        /// <summary>
        /// Registers with sLookup and copies the objectLookupID it then holds into GUID, the key
        /// that GetObject, tile removal and RayHit reports use.
        /// </summary>
        void GenarateGUID()
        {
            sLookup.OnAwake(this);
            GUID = objectLookupID;
        }

        /// <summary>
        /// Used on first spawn from the pool; it clears look-at before registering.
        /// </summary>
        public void OnSpwan()
        {
            m_IsLookAtCamera = false;
            GenarateGUID();
        }

        /// <summary>
        /// Re-registers and reactivates the object, lets the backend restore itself, and drops any
        /// troop display left over from the previous use.
        /// </summary>
        public void OnRespawn()
        {
            GenarateGUID();
            gameObject.SetActive(true);
            m_IActor?.OnRespawn();
            RespwanTroops();
        }

        /// <summary>
        /// Tile removal needs the current GUID, so it runs first and unregistering runs last. In
        /// between, the cached display state is reset to the field defaults, the move tween stops,
        /// and every module, the backend and the troops are recycled. The local transform is then
        /// reset, and finally GUID is refreshed from objectLookupID after unregistering.
        /// </summary>
        public void OnDespawn()
        {
            OnRemoveAllTile();
            
            m_IsLookAtCamera = false;
            m_StateID = 0;
            m_StateSpeed = 1.0f;
            m_Scale = 1.0f;
            m_flipX = false;
            m_flipY = false;
            m_offSet = Vector3.zero;
            m_showShadow = false;
            m_shaderType = 0;
            StopMoveTo();
            for (int i = 0; i < m_EntityModules.Count; ++i)
            {
                m_EntityModules[i].OnRecycle();
            }

            m_IActor?.OnRecycle();
            RecyleTroops();
            ThisTransform.localRotation = Quaternion.identity;
            ThisTransform.localPosition = Vector3.zero;
            ThisTransform.localScale = Vector3.one;
            sLookup.OnDestroy(this);
            GUID = objectLookupID;
        }


        /// <summary>
        /// Does not touch the lookup; Delete and ClearEntity handle registration themselves.
        /// </summary>
        void DeleteSelf()
        {
            for (int i = 0; i < m_OnDestroyEvents.Count; ++i)
            {
                m_OnDestroyEvents[i].OnDestroy();
            }

            m_IActor?.OnRecycle();
            RecyleTroops();
            Destroy(gameObject);
        }

        /// <summary>
        /// Order matters: tiles are removed while GUID still matches, then the entity is
        /// unregistered, and only then do OnDestroy handlers, backend recycling and Destroy run.
        /// </summary>
        public void Delete()//调用时实体还会存在直到下一帧销毁
        {
            OnRemoveAllTile();
            DespawnSelf();
            DeleteSelf();
        }

        protected void DespawnSelf()
        {
            sLookup.OnDestroy(this);
        }

        #endregion

        #region ActionModule
        /// <summary>
        /// Null until InitializeActionModule has run.
        /// </summary>
        public ActionSystem.ActionRunner MainActionRunner
        {
            get
            {
                if (m_ActionModule == null)
                    return null;
                return m_ActionModule.MainActionRunner;
            }
        }

        /// <summary>
        /// Created once; repeated calls keep the first module.
        /// </summary>
        protected void InitializeActionModule()
        {
            if(m_ActionModule == null)
            {
                m_ActionModule = new ActionModule(this);
                AddEntityModule(m_ActionModule);
            }
        }
        #endregion
        #region AudioModule
        /// <summary>
        /// Null until the first PlaySound creates the audio module.
        /// </summary>
        public GameCore.SoundAudioSource MainAudioSource
        {
            get
            {
                if (m_AudioModule == null)
                    return null;
                return m_AudioModule.MainAudioSource;
            }            
        }
        protected void InitializeAudioModule()
        {
            if (m_AudioModule == null)
            {
                m_AudioModule = new AudioModule(this);
                AddEntityModule(m_AudioModule);
            }
        }

        /// <summary>
        /// Creates the audio module on first use, so PlaySound needs no prior setup.
        /// </summary>
        public void PlaySound(int id,float vol,float minDistance,float maxDistance)
        {
            InitializeAudioModule();
            m_AudioModule.PlaySound(id, vol, minDistance, maxDistance);
        }

        public void StopSound()
        {

        }
        #endregion
        #region CommandModule
        public CommandModule commandModule
        {
            get
            {
                return m_CommandModule;
            }
        }
        /// <summary>
        /// Public route to the action and command modules for entities set up through InitDragon,
        /// or through Init with a behaviorCount of 0.
        /// </summary>
        public void InitializeBehavior(int count)
        {
            InitializeActionModule();
            InitializeCommandModule(count);
        }
        /// <summary>
        /// The module is created once, but the layer count is reapplied on every call.
        /// </summary>
        protected void InitializeCommandModule(int count)
        {
            if (m_CommandModule == null)
            {
                m_CommandModule = new CommandModule(this);
                AddEntityModule(m_CommandModule);
            }

            m_CommandModule.SetCommandLayer(count);
        }
        #endregion

        #region Command & Skill

        public GameState.Command.Command CurrentMainCommand
        {
            get
            {
                return m_CommandModule?.CurrentMainCommand;
            }
        }
        /// <summary>
        /// A command that reports IsReadyForNextCommand counts as finished, so this returns null
        /// for it even though CurrentMainCommand still returns it.
        /// </summary>
        public GameState.Command.Command RunningMainCommand
        {
            get
            {
                var runningMainCommand = m_CommandModule?.CurrentMainCommand;
                if (runningMainCommand == null)
                    return null;

                if (runningMainCommand.IsReadyForNextCommand)
                    return null;

                return runningMainCommand;
            }
        }

        public GameState.Command.Command RunningMoveCommand
        {
            get
            {
                return m_CommandModule?.RunningMoveCommand;
            }
        }

        public bool IsRunningMainCommand
        {
            get
            {
                return RunningMainCommand != null;
            }
        }
        public bool IsRunningMoveCommand
        {
            get
            {
                return RunningMoveCommand != null;
            }
        }
        /// <summary>
        /// -1 when no main command is running.
        /// </summary>
        public int RunningMainCommandType
        {
            get
            {
                if (RunningMainCommand != null)
                    return (int)RunningMainCommand.CommandType;
                return -1;
            }
        }

        /// <summary>
        /// An entity without a command module counts as idle.
        /// </summary>
        public bool IsIdle()
        {
            if(m_CommandModule != null)
                return !IsRunningMoveCommand && RunningMainCommand == null;
            return true;
        }

        /// <summary>
        /// Requires m_CommandModule to exist, so InitializeBehavior, or Init with a behaviorCount
        /// above 0, must run first; bid and skid go to Init with 0 between them.
        /// </summary>
        public void RunCommand(int bid, int skid,System.Action onCompletAction)
        {
            AnyCommand cmd = AnyCommand.Create();
            cmd.SetCompleteCallback(onCompletAction);
            cmd.Init(this, bid, 0, skid);
            m_CommandModule.RunCommand(cmd);
        }
        #endregion
        #region 军徽
        /// <summary>
        /// The troop object is created on the first call and reinitialised in place on later calls;
        /// the int enterType is cast to EnterActionType.
        /// </summary>
        public void SetJunZheng(Transform root,FightUnit.TroopConfig troopCfg,FightUnit.TroopsSpriteConfig troopsSpriteCfg,int num,int enterType)
        {
            if(m_Troops == null)
            {
                m_Troops = new Troops();
            }
            m_Troops.Init(root,transform, troopCfg, troopsSpriteCfg, num, (EnterActionType)enterType);
        }

        /// <summary>
        /// Cleans and drops the troop display the same way RecyleTroops does; the next SetJunZheng
        /// creates a new one.
        /// </summary>
        protected void RespwanTroops()
        {
            if (m_Troops != null)
            {
                m_Troops.Clean();
                m_Troops = null;
            }
        }

        public void RecyleTroops()
        {
            if(m_Troops != null)
            {
                m_Troops.Clean();
                m_Troops = null;
            }
        }

        /// <summary>
        /// Called each frame from Update with the frame's delta time.
        /// </summary>
        protected void updateJunZheng(float deltaTime)
        {
            if(m_Troops != null)
            {
                m_Troops.Update(deltaTime);
            }
        }

        /// <summary>
        /// Does nothing when no troop display exists.
        /// </summary>
        public void SetJunZhengLiveProgress(float precent)
        {
            if(m_Troops != null)
            {
                m_Troops.SetProgress(precent);
            }
        }

        /// <summary>
        /// Returns 1 when no troop display exists, as GetJunZhengHeight does.
        /// </summary>
        public float GetJunZhengWidth()
        {
            if(m_Troops != null)
            {
                return m_Troops.Width;
            }
            return 1f;
        }

        public float GetJunZhengHeight()
        {
            if (m_Troops != null)
            {
                return m_Troops.Height;
            }
            return 1f;
        }
        #endregion
    }
}
