/*
 * Gives a BaseEntity a 3D trigger collider on a child GameObject and reports trigger enter and
 * exit between registered colliders to AirEntityManager, tagged with each side's GUID.
 * GetEntityCollider3D creates the child and this component. OnInit then builds a ColliderModule3D
 * on it, and OnCreate stores the entity, the GUID and a BaseEntityPtr and registers the collider's
 * hash in a static lookup. OnRecycle undoes the registration and resets the fields. Module
 * operations check m_HasCollider or use null-conditional calls, so they do nothing before OnInit
 * or after null bounds.
 */
using Common;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace obdeRex
{
    public class EntityCollider3D : MonoBehaviour, ITriggerCollider3D
    {
        public BaseEntity ThisEntity { get; private set; } 
        protected ColliderModule3D m_ColliderModule;
        /// <summary>
        /// Caches whether a module was supplied. It is set in OnCreate and cleared on recycle.
        /// </summary>
        private bool m_HasCollider = false;
        protected System.Action<int> m_ExpansionAction = null; //这个字段用来作为extend后续时间节点的回调事件
        protected int m_GUID = -1;
        [SerializeField]
        protected bool m_EnableCollider = true;
        /// <summary>
        /// Holds the shared empty pointer rather than null whenever no entity is bound, both
        /// initially and after recycle.
        /// </summary>
        protected BaseEntityPtr m_EntityPtr = BaseEntityPtr.emptyptr;

        /// <summary>
        /// Keys come from the module's GetColliderHash, but trigger lookups use
        /// Collider.GetHashCode. The two must agree for a hit to resolve.
        /// </summary>
        private static readonly Dictionary<int, EntityCollider3D> m_ColliderHashLookup = new Dictionary<int, EntityCollider3D>();
        void Update()
        {
            if (!m_HasCollider)
            {
                return;
            }
            m_ColliderModule.OnUpdate();
        }

        public bool HasCollider()
        {
            return m_HasCollider;
        }

        public Collider GetCollider()
        {
            if (!m_HasCollider)
            {
                return null;
            }
            return m_ColliderModule.Collider;
        }

        public void OnTriggerEnter(Collider collider)
        {
            if (!m_EnableCollider)
            {
                return;
            }
            // Unlike the 2D version, this does not check whether the other side's entity or Entity
            // is null before reporting.
            EntityCollider3D entityCollider = EntityCollider3D.GetObjectByColliderHash(collider.GetHashCode());
            if (entityCollider != null)
            {
                SharedSingletonBehaviour<AirEntityManager>.Instance.InvokeCollisionAction(
                    eEntityColliderType.TYPE_TRIGGER_ENTER, ThisEntity, entityCollider.ThisEntity, m_GUID, entityCollider.m_GUID);
            }
        }

        public void OnTriggerExit(Collider collider)
        {
            if (!m_EnableCollider)
            {
                return;
            }
            EntityCollider3D entity = EntityCollider3D.GetObjectByColliderHash(collider.GetHashCode());
            if (entity != null)
            {
                SharedSingletonBehaviour<AirEntityManager>.Instance.InvokeCollisionAction(
                    eEntityColliderType.TYPE_TRIGGER_EXIT, ThisEntity, entity.ThisEntity, m_GUID, entity.m_GUID);
            }
        }

        /// <summary>
        /// A null module still stores the entity, GUID and pointer, but leaves m_HasCollider false,
        /// so nothing is registered.
        /// </summary>
        public void OnCreate(ColliderModule3D colliderModule, BaseEntity entity, int guid)
        {
            m_GUID = guid;
            m_ColliderModule = colliderModule;
            m_HasCollider = m_ColliderModule != null;
            ThisEntity = entity;//节约资源用这个地方自己的gameobject，有危险的地方用下面的EntityPtr
            m_EntityPtr = new BaseEntityPtr(entity);
            AddHashLookup(this);
        }

        public void OnRecycle()
        {
            // RemoveHashLookup reads m_HasCollider and the module, so it must run before those are
            // cleared below.
            m_EntityPtr = BaseEntityPtr.emptyptr;
            RemoveHashLookup(this);
            m_ColliderModule?.OnRecycle();
            m_ColliderModule = null;
            ThisEntity = null;
            m_EnableCollider = false;
            m_ExpansionAction = null;
            m_HasCollider = false;
            m_GUID = -1;
        }

        #region Internal Method
        //内部逻辑
        public static void AddHashLookup(EntityCollider3D entityCollider)
        {
            if (!entityCollider.m_HasCollider)
            {
                return;
            }
            // If two colliders yield the same hash, the first one registered keeps the entry.
            int hashKey = entityCollider.m_ColliderModule.GetColliderHash();
            if (!m_ColliderHashLookup.ContainsKey(hashKey))
            {
                m_ColliderHashLookup.Add(hashKey, entityCollider);
            }
        }

        public static void RemoveHashLookup(EntityCollider3D entityCollider)
        {
            if (!entityCollider.m_HasCollider)
            {
                return;
            }
            int hashKey = entityCollider.m_ColliderModule.GetColliderHash();
            if (m_ColliderHashLookup.ContainsKey(hashKey))
            {
                m_ColliderHashLookup.Remove(hashKey);
            }
        }

        public static EntityCollider3D GetObjectByColliderHash(int hash)
        {
            EntityCollider3D entityCollider;
            m_ColliderHashLookup.TryGetValue(hash, out entityCollider);
            return entityCollider;
        }

        public static EntityCollider3D GetObjectByColliderHash(Collider Collider)
        {
            return GetObjectByColliderHash(Collider.GetHashCode());
        }
        #endregion

        /// <summary>
        /// 由此获取的BaseEntity可能为空，在使用的时候一定要先做空的判断再使用
        /// </summary>
        /// <param name="Collider"></param>
        /// <returns></returns>
        public static BaseEntity GetBaseEntity(Collider Collider)
        {
            EntityCollider3D entityCollider = GetObjectByColliderHash(Collider);
            if (entityCollider != null)
            {
                return entityCollider.ThisEntity;
            }
            return null;
        }

        //外部框架调用接口 这里需要保证不会重复
        public static EntityCollider3D GetEntityCollider3D(int colliderType, BaseEntity entity)
        {
            var go = new GameObject(string.Format("Collider_{0}", colliderType));
            var goTrans = go.transform;
            goTrans.SetParent(entity.ThisTransform);
            // SetParent keeps the world transform by default, so local scale and position are
            // reset afterwards to sit exactly on the entity. Each call adds another child.
            goTrans.localScale = Vector3.one;
            goTrans.localPosition = Vector3.zero;
            return go.AddComponent<EntityCollider3D>();
        }

        public void OnInit(Vector3 angle, int colliderType, float[] bounds, int layer, bool isTrigger, bool kinematic, int interpolate, int detection, BaseEntity entity, int guid)
        {
            // Null bounds return before any module is built, so the component stays without a
            // collider and unregistered. Empty bounds are not rejected here.
            if (bounds == null)
            {
                return;
            }
            m_ColliderModule = ColliderModule3D.GetColliderModule3D(colliderType, this.gameObject);

            m_ColliderModule.OnInit(angle, bounds, layer, isTrigger, kinematic, interpolate, detection);
            // OnCreate runs only after the module's OnInit, so registration happens on a
            // configured module.
            OnCreate(m_ColliderModule, entity, guid);
        }

        public void SetRotation(Vector3 rotation)
        {
            m_ColliderModule?.SetRotation(rotation);
        }

        /// <summary>
        /// 缓慢扩张碰撞体
        /// </summary>
        /// <param name="speed">扩张速度</param>
        /// <param name="time">当前碰撞体生命=碰撞体持续时间+生长时间</param>
        public void StartExpansion(float speed, float time, System.Action<int> action)
        {
            m_ExpansionAction = action;
            // The module gets InvokeExpansionAction, so the caller's callback receives
            // ThisEntity.GUID rather than m_GUID.
            m_ColliderModule?.StartExpansion(speed, time, InvokeExpansionAction);
        }

        public void StopExpansion(bool call)
        {
            m_ColliderModule?.StopExpansion(call);
        }

        void InvokeExpansionAction()
        {
            m_ExpansionAction?.Invoke(ThisEntity.GUID);
        }

        public void SetLocalRotation(Vector3 localRatation)
        {
            if (m_HasCollider)
            {
                m_ColliderModule.ThisGameObject.transform.localEulerAngles = localRatation;
            }
        }

        public void SetBound(float[] bounds)
        {
            if (m_HasCollider)
            {
                m_ColliderModule.SetBounds(bounds);
            }
        }

        public void SetLayer(int layer)
        {
            if (m_HasCollider)
            {
                m_ColliderModule.SetLayer(layer);
            }
        }

        public bool IsEnableCollider()
        {
            return m_EnableCollider;
        }

        public void EnableCollider(bool enableCollider)
        {
            if (!m_HasCollider) return;
            m_ColliderModule.Enable(enableCollider);
            m_EnableCollider = enableCollider;
        }

        public float GetWidth()
        {
            if (!m_HasCollider)
            {
                // Without a module the width is 0.
                return 0;
            }
            return m_ColliderModule.GetWidth();
        }

    }


}
