/*
 * Pools game entities keyed by an integer entity type, building each one from a matching template
 * GameObject and the component class for that type, and letting callers delay an entity's return
 * to the pool. Awake registers the single instance and sets the parent transform for idle
 * entities. It then creates one entity per configured pool entry, which yields that type's pool
 * list and lets its cull and preload settings be applied. DespawnEntity either returns an entity
 * at once or queues it with a due time. LateUpdate removes expired queue entries and tops up at
 * most one pool entity per frame, and every method that changes the delayed-destroy list also
 * changes its GUID lookup so the two stay in step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PoolSystem;

namespace obdeRex
{
    /// <summary>
    /// 实体池
    /// </summary>
    public class EntityPool : TransformPool<int>
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static EntityPool s_Instance;
        /// <summary>
        /// 预先生成池的准备
        /// </summary>
        [SerializeField]
        public EntityPoolProp[] mEntityPoolProp;

        /// <summary>
        /// RES资源：实体对象
        /// </summary>
        [SerializeField]
        EntityGameObjectTemplate[] m_EntityGameObjectTemplate = null;
        /// <summary>
        /// 实体延迟删除
        /// </summary>
        List<EntityDestroy> m_EntityDestroyList = new List<EntityDestroy>();
        /// <summary>
        /// 实体延迟删除查找表
        /// </summary>
        Dictionary<int, EntityDestroy> m_EntityDestroyLookup = new Dictionary<int, EntityDestroy>();
        /// <summary>
        /// 预加载判断
        /// </summary>
        List<PooledTransformList<int>> m_PooledTransformList = new List<PooledTransformList<int>>();
        /// <summary>
        /// 实体延迟删除结构
        /// </summary>
        public struct EntityDestroy
        {
            /// <summary>
            /// 到期时间
            /// </summary>
            public float duetime;
            /// <summary>
            /// 实体
            /// </summary>
            public BaseEntity entity;
            /// <summary>
            /// Stores an absolute due time on the unscaled clock, so a timeScale of zero does not
            /// hold back removal; for example, a delay of 2 at unscaledTime 10 gives a due time of
            /// 12.
            /// </summary>
            public EntityDestroy(BaseEntity so, float delay)
            {
                duetime = Time.unscaledTime + delay;
                entity = so;
            }
            /// <summary>
            /// 刷新到期时间
            /// </summary>
            /// <param name="delay">延迟时长</param>
            public void FreshTime(float delay)
            {
                // Restarts the countdown from now instead of adding to the old due time: a due
                // time of 12 refreshed at time 11 with delay 2 becomes 13.
                duetime = Time.unscaledTime + delay;
            }
        };

        /// <summary>
        /// 获取单例
        /// </summary>
        /// <returns></returns>
        public static EntityPool GetInstance()
        {
            // Returns null until Awake has run.
            return s_Instance;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Awake()
        {
            // Assigned first because every static method of this class reads s_Instance, including
            // the ones reached during the pool-building loop below.
            s_Instance = this;

            base.Awake();

            // The pool's own transform becomes TRPoolTransform, the parent that DespawnEntity
            // moves delayed entities under.
            Preload(this.transform);

            // 生成池
            if (mEntityPoolProp != null)
            {
                for (int i = 0; i < mEntityPoolProp.Length; i++)
                {
                    EntityPoolProp prop = mEntityPoolProp[i];
                    // One entity of each configured type is built and handed straight to
                    // _FreeMonoBehaviour, and the list it returns is treated as that type's pool;
                    // cull limits and the preload stay count are set on it and it is kept for the
                    // per-frame preload check.
                    BaseEntity so = NewEntity_(prop.EntityType);
                    PooledTransformList<int> list = _FreeMonoBehaviour(prop.EntityType, so.transform);
                    list.cullAbove = prop.CullAbove;
                    list.cullMaxPerPass = prop.CullMaxPerPass;
                    list.PreloadStayCount = prop.PreloadCount;

                    //便于预先生成
                    m_PooledTransformList.Add(list);
                }
            }
        }
        /// <summary>
        /// 准备
        /// </summary>
        /// <param name="transform">父节点</param>
        public void Preload(Transform transform)
        {
            TRPoolTransform = transform;
        }

        /// <summary>
        /// 复位
        /// </summary>
        /// <param name="t"></param>
        protected override void OnRespawnTransform(Transform t)
        {
            // Resets local scale to one so that a scale set during an entity's previous use does
            // not carry over.
            t.localScale = Vector3.one;
        }
        /// <summary>
        /// 销毁实体
        /// </summary>
        /// <param name="so">实体</param>
        /// <param name="delay">延迟时长</param>
        public static void DespawnEntity(BaseEntity so, float delay)
        {
            EntityDestroy entityDestroy;
            //处理已经在延迟删除队列中的实体
            if (s_Instance.m_EntityDestroyLookup.TryGetValue(so.GUID, out entityDestroy))
            {
                // An entity that is already waiting is not queued twice; its countdown restarts
                // instead. EntityDestroy is a struct, so the refreshed copy must be written back
                // to both the dictionary and the list.
                entityDestroy.FreshTime(delay);
                s_Instance.m_EntityDestroyLookup[so.GUID] = entityDestroy;
                // The matching list entry is found by a linear scan on entity reference.
                int index = s_Instance.m_EntityDestroyList.FindIndex(d => d.entity == so);
                if (index >= 0)
                {
                    s_Instance.m_EntityDestroyList[index] = entityDestroy;
                }
                return;
            }

            //立即删除
            if (delay <= 0.0f || so.gameObject.activeInHierarchy == false)
            {
                // A zero or negative delay, or an entity that is inactive in the hierarchy, skips
                // the queue and is despawned within this call.
                DespawnEntity_Impl(so);
                return;
            }

            //延迟删除
            so.transform.SetParent(s_Instance.TRPoolTransform, true);
            // The entity has been reparented under TRPoolTransform while keeping its world
            // position. Its entry then goes into both the list and the GUID lookup, and the early
            // return above means this Add never meets a GUID that is already present.
            entityDestroy = new EntityDestroy(so, delay);
            s_Instance.m_EntityDestroyList.Add(entityDestroy);
            s_Instance.m_EntityDestroyLookup.Add(so.GUID, entityDestroy);
        }
        /// <summary>
        /// 销毁实体实现
        /// </summary>
        /// <param name="so">实体对象</param>
        static void DespawnEntity_Impl(BaseEntity so)
        {
            int type = so.poolID;
            // An entity whose poolID is PoolDefines.PoolID_None has no pool to go back to, so it
            // gets OnDespawn and its GameObject is destroyed; every other entity is handed to the
            // base Despawn.
            if (type == PoolDefines.PoolID_None)
            {
                so.OnDespawn();
                UnityEngine.Object.Destroy(so.gameObject);
                return;
            }
            s_Instance.Despawn(so);
        }
        /// <summary>
        /// 生成实体对象
        /// </summary>
        /// <typeparam name="T">实体对象类型</typeparam>
        /// <param name="poolID">池编号类型</param>
        /// <returns>返回基类型实体对象</returns>
        private static BaseEntity NewEntity<T>(int poolID) where T : BaseEntity, IPoolableMonoBehaviour<int>, new()
        {
            // Builds a fresh entity of the pool's type and calls OnRespawn on it; CreateEntity
            // passes this method to Spawn as the creation callback.
            BaseEntity so = NewEntity_(poolID);
            so.OnRespawn();
            return so;
        }
        /// <summary>
        /// 生成实体GameObject
        /// </summary>
        /// <param name="entityType">entity类型</param>
        /// <returns>返回GameObject类型实体对象</returns>
        public static GameObject NewEntityGameObject(int entityType)
        {
            // With no template array, or with no template whose entityType matches, an empty
            // GameObject is returned; otherwise the first matching template is instantiated.
            if (s_Instance.m_EntityGameObjectTemplate == null)
            {
                return new GameObject();
            }

            foreach(EntityGameObjectTemplate template in s_Instance.m_EntityGameObjectTemplate)
            {
                if ((int)template.entityType == entityType)
                {
                    return GameObject.Instantiate(template.templateGameObject);
                }
            }

            return new GameObject();
        }
        /// <summary>
        /// 生成实体对象
        /// </summary>
        /// <param name="entityType">实体类型</param>
        /// <returns>返回基类型实体对象</returns>
        private static BaseEntity NewEntity_(int entityType)
        {
            //实例化GameObject对象
            GameObject gameObject = NewEntityGameObject(entityType);

            //给GameObject挂载并返回实体对象
            BaseEntity entity = null;
            // Each case reuses the entity component already on the template if there is one and
            // adds it otherwise, so a template can carry a preconfigured component.
            switch ((eEntityType)entityType)
            {
            case eEntityType.TYPE_ROLE: //角色
                entity = gameObject.GetComponent<RoleEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<RoleEntity>();
                }
                break;
            case eEntityType.TYPE_MONSTER: //怪物
                entity = gameObject.GetComponent<MonsterEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<MonsterEntity>();
                }
                break;
            case eEntityType.TYPE_SKILL: //技能
                entity = gameObject.GetComponent<SkillEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<SkillEntity>();
                }
                break;
            case eEntityType.TYPE_DROP: //道具
                entity = gameObject.GetComponent<DropEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<DropEntity>();
                }
                break;
            case eEntityType.TYPE_BULLET: //弹体
                entity = gameObject.GetComponent<BulletEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<BulletEntity>();
                }
                break;
            case eEntityType.TYPE_NPC: // NPC
                entity = gameObject.GetComponent<NPCEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<NPCEntity>();
                }
                break;
            case eEntityType.TYPE_PET: // 宠物
                entity = gameObject.GetComponent<PetEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<PetEntity>();
                }
                break;
            case eEntityType.TYPE_MOUNT: // 坐骑
                entity = gameObject.GetComponent<MountEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<MountEntity>();
                }
                break;
            case eEntityType.TYPE_SUMMON: //召唤物
                entity = gameObject.GetComponent<SummonEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<SummonEntity>();
                }
                break;
            case eEntityType.TYPE_COLLECTABLE:
                entity = gameObject.GetComponent<CollectableEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<CollectableEntity>();
                }
                break;
            case eEntityType.TYPE_BUILDING:
                entity = gameObject.GetComponent<BuildingEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<BuildingEntity>();
                }
                break;
            case eEntityType.TYPE_TELEPORT:
                entity = gameObject.GetComponent<TeleportEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<TeleportEntity>();
                }
                break;
            case eEntityType.TYPE_WEAPON:
                entity = gameObject.GetComponent<WeaponEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<WeaponEntity>();
                }
                break;
            case eEntityType.TYPE_OTHER: //其它
                entity = gameObject.GetComponent<OtherEntity>();
                if (entity == null)
                {
                    entity = gameObject.AddComponent<OtherEntity>();
                }
                break;
            }
            // poolID and EntityType get the same value, so an entity built here always goes back
            // to the pool of its own type.
            entity.poolID = entityType;
            entity.EntityType = entityType;
            return entity;
        }
        /// <summary>
        /// 创建实体
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="poolID">实体池编号</param>
        /// <returns>返回基类实体</returns>
        public static BaseEntity CreateEntity<T>(int poolID) where T : BaseEntity, IPoolableMonoBehaviour<int>, new()
        {
            // Passes NewEntity<T> as the creation callback, and the entity comes back typed as
            // BaseEntity.
            return s_Instance.Spawn<BaseEntity>(poolID, NewEntity<T>);
        }
        // 清除所有已经处于延迟删除队列中的实体
        public static void RemoveAllDelayDestroy()
        {
            List<EntityDestroy> tmpEntityDestroyList = s_Instance.m_EntityDestroyList;
            // Every queued entity is despawned at once, whatever its due time. Both collections
            // are then cleared together so the lookup keeps no GUIDs for entities that are no
            // longer queued.
            for (int i = tmpEntityDestroyList.Count - 1; i >= 0; --i)
            {
                DespawnEntity_Impl(tmpEntityDestroyList[i].entity);
            }
            tmpEntityDestroyList.Clear();
            s_Instance.m_EntityDestroyLookup.Clear();
        }
        /// <summary>
        /// 刷新方法
        /// </summary>
        private void LateUpdate()
        {
            //删除已延迟实体
            for (int i = m_EntityDestroyList.Count - 1; i >= 0; --i)
            {
                // Walking backwards lets RemoveAt run inside the loop without skipping entries. An
                // entry is due once unscaledTime is strictly past its due time, and it leaves both
                // the list and the lookup before DespawnEntity_Impl runs.
                EntityDestroy destroy = m_EntityDestroyList[i];
                if (Time.unscaledTime > destroy.duetime)
                {
                    m_EntityDestroyList.RemoveAt(i);
                    m_EntityDestroyLookup.Remove(destroy.entity.GUID);
                    DespawnEntity_Impl(destroy.entity);
                }
            }
            //优化池子大小
            for (int i = 0; i < m_PooledTransformList.Count; ++i)
            {
                PooledTransformList<int> pool = m_PooledTransformList[i];
                // Only the first pool that reports NeedPreload gets a new entity, and the method
                // then returns, so preloading costs at most one entity per frame across all pools.
                if (pool.NeedPreload())
                {
                    int type = pool.poolID;
                    BaseEntity newEntity = NewEntity_(type);
                    _FreeMonoBehaviour(type, newEntity.transform);
                    return;
                }
            }
        }
    }
}
