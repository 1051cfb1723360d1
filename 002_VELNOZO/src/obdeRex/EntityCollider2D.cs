/*
 * Attaches a 2D trigger collider, built by a ColliderModule, to a BaseEntity and reports trigger
 * enter and exit between registered colliders to AirEntityManager. A static dictionary maps each
 * Collider2D's hash code to its component, so a collider that was hit resolves back to its entity.
 * OnCreate adds that entry and OnRecycle removes it. CreateCollider2D builds the module under the
 * entity's transform and adds this component to the module's GameObject. Expansion requests go to
 * the module, which calls back here so the entity's GUID reaches the caller's callback.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;

namespace obdeRex
{
    //star面向实体使用的碰撞体
    public class EntityCollider2D : MonoBehaviour, ITriggerCollider
    {
        public BaseEntity ThisEntity { get; private set; }
        protected ColliderModule m_ColliderModule;
        /// <summary>
        /// Passed as this side's collider id in collision reports and set back to -1 on recycle.
        /// </summary>
        protected int m_GUID = -1;
        /// <summary>
        /// Starts false, so trigger enter is ignored until EnableCollider(true) succeeds with a
        /// module present. Trigger exit does not consult this flag.
        /// </summary>
        protected bool m_EnableCollider = false;
        protected System.Action<int> m_ExpansionAction = null;

        void Update()
        {
            // Drives the module every frame, so OnCreate must have supplied a module before Update
            // runs.
            m_ColliderModule.OnUpdate();
        }

        public void OnTriggerEnter2D(Collider2D collider2D)
        {
            if(!IsEnableCollider())
            {
                return;
            }
            // The lookup is keyed by the hash of each registered component's Collider2D, so the
            // hit collider's hash resolves to its owning component.
            EntityCollider2D entityCollider2D = EntityCollider2D.GetObjectByColliderHash(collider2D.GetHashCode());
            // A report is sent only when the other collider was registered through OnCreate and
            // its entity still has an Entity.
            if (entityCollider2D != null && entityCollider2D.ThisEntity != null && entityCollider2D.ThisEntity.Entity != null)
            {
                Vector3 hitPoint = collider2D.ClosestPoint(ThisEntity.GetPosition());
                // This component's entity and id always come first, and the other side's follow.
                SharedSingletonBehaviour<AirEntityManager>.Instance.InvokeCollisionAction(
                    eEntityColliderType.TYPE_TRIGGER_ENTER, ThisEntity, entityCollider2D.ThisEntity, m_GUID, entityCollider2D.m_GUID);
            }
        }

        public void OnTriggerExit2D(Collider2D collider2D)
        {
            EntityCollider2D entityCollider2D = EntityCollider2D.GetObjectByColliderHash(collider2D.GetHashCode());
            if (entityCollider2D != null && entityCollider2D.ThisEntity != null && entityCollider2D.ThisEntity.Entity != null)
            {
                SharedSingletonBehaviour<AirEntityManager>.Instance.InvokeCollisionAction(
                    eEntityColliderType.TYPE_TRIGGER_EXIT, ThisEntity, entityCollider2D.ThisEntity, m_GUID, entityCollider2D.m_GUID);
            }
        }

        public void OnCreate(ColliderModule colliderModule, BaseEntity entity)
        {
            m_ColliderModule = colliderModule;
            ThisEntity = entity;
            AddHashLookup(this);
        }

        public void OnRecycle()
        {
            // Removes the lookup entry first, using the same GetComponent<Collider2D> key that
            // AddHashLookup used, and only then recycles and drops the module.
            RemoveHashLookup(this);
            m_ColliderModule.OnRecycle();
            m_ColliderModule = null;
            ThisEntity = null;
            m_EnableCollider = false;
            m_ExpansionAction = null;
            m_GUID = -1;
        }

        //内部逻辑
        static readonly Dictionary<int, EntityCollider2D> m_ColliderHashLookup = new Dictionary<int, EntityCollider2D>();
        public static void AddHashLookup(EntityCollider2D entityCollider2D)
        {
            int hashKey = entityCollider2D.GetComponent<Collider2D>().GetHashCode();
            // If two components yield the same hash, the first one registered keeps the entry and
            // the later one is never added.
            if (!m_ColliderHashLookup.ContainsKey(hashKey))
            {
                m_ColliderHashLookup.Add(hashKey, entityCollider2D);
            }
        }

        public static void RemoveHashLookup(EntityCollider2D entityCollider2D)
        {
            int hashKey = entityCollider2D.GetComponent<Collider2D>().GetHashCode();
            if (m_ColliderHashLookup.ContainsKey(hashKey))
            {
                m_ColliderHashLookup.Remove(hashKey);
            }
        }

        public static EntityCollider2D GetObjectByColliderHash(int hash)
        {
            EntityCollider2D entityCollider2D;
            // TryGetValue leaves the result null when the hash is not registered, so callers must
            // check for null.
            m_ColliderHashLookup.TryGetValue(hash, out entityCollider2D);
            return entityCollider2D;
        }

        public static EntityCollider2D GetObjectByColliderHash(Collider2D collider2D)
        {
            return GetObjectByColliderHash(collider2D.GetHashCode());
        }

        public static BaseEntity GetBaseEntity(Collider2D collider2D)
        {
            EntityCollider2D entityCollider2D = GetObjectByColliderHash(collider2D);
            if (entityCollider2D != null)
            {
                return entityCollider2D.ThisEntity;
            }
            return null;
        }

        //框架外部调用接口
        public static EntityCollider2D
            CreateCollider2D(int colliderType, float[] bounds, BaseEntity entity, int layer)
        {
            // Null or empty bounds produce no module and return null, so callers must check the
            // result.
            if (bounds == null || bounds.Length == 0)
            {
                return null;
            }
            ColliderModule colliderModule = ColliderModule.CreateColliderModule(colliderType, bounds, entity.ThisTransform, layer);
            // The component sits on the module's GameObject. AddHashLookup reads the Collider2D
            // from that same GameObject, so the module must put one there.
            EntityCollider2D entityCollider = colliderModule.ThisGameObject.AddComponent<EntityCollider2D>();
            entityCollider.OnCreate(colliderModule, entity);
            return entityCollider;
        }

        /// <summary>
        /// 缓慢扩张碰撞体
        /// </summary>
        /// <param name="speed">扩张速度</param>
        /// <param name="time">当前碰撞体生命=碰撞体持续时间+生长时间</param>
        public void StartExpansion(float speed, float time, System.Action<int> action)
        {
            m_ExpansionAction = action;
            // The module receives InvokeExpansionAction rather than the caller's action, so the
            // callback gets ThisEntity.GUID. A later call replaces the stored action.
            m_ColliderModule.StartExpansion(speed, time, InvokeExpansionAction);
        }

        public void StopExpansion(bool call)
        {
            m_ColliderModule.StopExpansion(call);
        }

        void InvokeExpansionAction()
        {
            m_ExpansionAction?.Invoke(ThisEntity.GUID);
        }

        public void SetBound(float[] bounds)
        {
            m_ColliderModule.SetBounds(bounds);
        }

        public bool IsEnableCollider()
        {
            return m_EnableCollider;
        }

        public void EnableCollider(bool enableCollider)
        {
            // Without a module this does nothing and the enable flag keeps its old value.
            if (m_ColliderModule == null) return;
            m_ColliderModule.Enable(enableCollider);
            m_EnableCollider = enableCollider;
        }

        public float GetWidth()
        {
            return m_ColliderModule.GetWidth();
        }
    }
}
