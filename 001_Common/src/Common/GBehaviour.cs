/*
 * Pooled behaviour object that is not a Unity component. SetGameObject attaches it to a GameObject
 * and records it in a static map from GameObject instance ID to the behaviours on that object.
 * GBehaviourPool hands instances out and takes them back. On recycle a behaviour returns its child
 * behaviours to that pool, leaves the map and drops its GameObject and Transform. Enable and
 * disable callbacks fire only when the enabled flag actually changes. Per-frame callbacks come
 * from GBehaviourUpdateManager for subclasses that opt in through supportUpdating and
 * supportLateUpdating.
 */
using System.Collections.Generic;
using Pools;
using UnityEngine;
using UnityEngine.Events;

namespace Common
{
    /// <summary>
    /// 因为顶层数据是由协议同步makedelegate的。。。和原来是有差别的，所以这里暂时不进行Component以及GameObject的关联检查
    /// 问就是指剥离引擎，毕竟协议都带来逻辑不稳定了，虽然说GBehaviour只是个方便功能的类，但是GameObject的升级会导致协议的升级，从而提高了维护成本
    /// </summary>
    public abstract class GBehaviour : IRecyclable
    {
        /// <summary>
        /// Pool key and lookup key for GetGBehaviour; GBehaviourPool treats 0 as an instance that
        /// has not yet been initialised.
        /// </summary>
        public int typeID { get; set; }
        
        public string name { get; set; }

        public GameObject gameObject { get; protected set; }

        public Transform transform { get; protected set; }

        public bool isRecycled
        {
            get { return m_IsRecycled; }
        }

        public bool isActiveAndEnabled
        {
            // Reads gameObject, so this is only usable between SetGameObject and OnRecycle.
            get { return gameObject.activeSelf && enabled; }
        }

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                // Setting the current value again does nothing, so OnEnableBehaviour and
                // OnDisableBehaviour run only on real transitions.
                if (m_Enabled == value)
                {
                    return;
                }

                m_Enabled = value;

                if (value)
                {
                    OnEnableBehaviour();
                }
                else
                {
                    OnDisableBehaviour();
                }
            }
        }

        public bool isUpdating
        {
            get { return m_IsUpdating; }
        }

        public bool isLateUpdating
        {
            get { return m_IsLateUpdating; }
        }

        /// <summary>
        /// AddUpdate registers a behaviour for per-frame OnUpdateBehaviour calls only when this
        /// returns true.
        /// </summary>
        public virtual bool supportUpdating
        {
            get { return false; }
        }

        public virtual bool supportLateUpdating
        {
            get { return false; }
        }
        
        
        /// <summary>
        /// Both start true, so a registered behaviour is called every frame until a subclass clears
        /// them. False skips the calls but leaves the behaviour in the manager's list.
        /// </summary>
        protected bool m_IsUpdating = true;
        protected bool m_IsLateUpdating = true;

        private bool m_IsRecycled;

        private bool m_Enabled;


        /// <summary>
        /// Child behaviours added through AddGBehaviour. The list is created on the first add and
        /// emptied on recycle after each child is returned to the pool.
        /// </summary>
        internal List<GBehaviour> m_Components;


        private int m_InstanceID;

        /// <summary>
        /// Shared by all instances. Maps a GameObject instance ID to the behaviours attached to it;
        /// an entry is removed once its list becomes empty.
        /// </summary>
        static readonly Dictionary<int, GameObjectReference> m_GameObjectGBehaviourReference = new Dictionary<int, GameObjectReference>();

        static int s_GlobalInstanceID = 0;
        
        public GBehaviour()
        {
            // The counter only increments and starts at 1. The ID is fixed at construction, so a
            // pooled instance keeps the same ID across reuse.
            m_InstanceID = ++s_GlobalInstanceID;
        }

        ~GBehaviour()
        {
        }

        public int GetInstanceID()
        {
            return m_InstanceID;
        }

        public T GetGBehaviour<T>(int typeID) where T : GBehaviour
        {
            // Returns default(T) when no child was ever added.
            if (m_Components == null)
            {
                return default(T);
            }

            for (int i = 0; i < m_Components.Count; i++)
            {
                if (m_Components[i].typeID == typeID)
                {
                    // The first child with a matching typeID wins; as T yields null if that child
                    // is not a T.
                    return m_Components[i] as T;
                }
            }

            return default(T);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }


        public void GetComponentsInChildren<T>(List<T> results)
        {
            gameObject.GetComponentsInChildren<T>(results);
        }

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            // Coroutines run on the shared CoroutineRunnerBehaviour, so their lifetime follows
            // that runner, not this behaviour's GameObject.
            return CoroutineRunnerBehaviour.Instance.StartCoroutine(routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            CoroutineRunnerBehaviour.Instance.StopCoroutine(routine);
        }

        public void StopAllCoroutines()
        {
            // Stops every coroutine on the shared runner, including those started by other
            // behaviours.
            CoroutineRunnerBehaviour.Instance.StopAllCoroutines();
        }

        public virtual void OnSpawnBehavior()
        {
            // Goes through the enabled setter. After OnRecycle has cleared the flag, this fires
            // OnEnableBehaviour.
            enabled = true;
            m_IsRecycled = false;
        }

        public abstract void OnAwakeBehavior();


        public virtual void OnRecycle()
        {
            // Writes the field directly, so OnDisableBehaviour is not called during recycling.
            m_Enabled = false;

            if (m_Components != null)
            {
                GBehaviourPool behaviourPool = Singleton<GBehaviourPool>.Instance();

                for (int i = 0; i < m_Components.Count; i++)
                {
                    // Children go back to the pool one by one before the list is cleared; the list
                    // object itself is kept for reuse.
                    behaviourPool.Recycle(m_Components[i]);
                }

                m_Components.Clear();
            }

            // Must run before gameObject is cleared, because the map is keyed by the GameObject's
            // instance ID.
            UnRegisterReference(gameObject, this);

            gameObject = null;
            transform = null;
            m_IsRecycled = true;
        }


        static void RegisterReference(GameObject gameObject, GBehaviour g)
        {
            GameObjectReference reference = null;

            // The first behaviour on a GameObject creates its entry; later ones join the same
            // list.
            if (!m_GameObjectGBehaviourReference.TryGetValue(gameObject.GetInstanceID(), out reference))
            {
                reference = new GameObjectReference();
                reference.gameObject = gameObject;
                m_GameObjectGBehaviourReference.Add(gameObject.GetInstanceID(), reference);
            }

            reference.Add(g);
        }

        static void UnRegisterReference(GameObject gameObject, GBehaviour g)
        {
            GameObjectReference reference = null;

            int instanceID = gameObject.GetInstanceID();

            if (m_GameObjectGBehaviourReference.TryGetValue(instanceID, out reference))
            {
                reference.Remove(g);
                // Dropping empty entries keeps the static map from holding GameObjects that have
                // no behaviours left.
                if (reference.Count == 0)
                {
                    m_GameObjectGBehaviourReference.Remove(instanceID);
                }
            }
        }

        /// <summary>
        /// 暂时先不通过OnEnable以及OnDisable,因为涉及到顶层协议逻辑,所以不适合底层框架逻辑
        /// </summary>
        public abstract void OnDisableBehaviour();

        public abstract void OnEnableBehaviour();
        
        public abstract void OnUpdateBehaviour();

        public abstract void OnLateUpdateBehaviour();

        /// <summary>
        /// Also fills transform and registers this behaviour in the shared map. There is no
        /// duplicate check, so calling it twice with the same GameObject lists the behaviour twice.
        /// </summary>
        public void SetGameObject(GameObject gameObject)
        {
            this.gameObject = gameObject;
            this.transform = gameObject.transform;
            RegisterReference(this.gameObject,this);
        }

        public class GameObjectReference : List<GBehaviour>
        {
            public GameObject gameObject { get; set; }
        }
    }
}
