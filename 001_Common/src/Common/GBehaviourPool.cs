/*
 * Keeps one object pool per GBehaviour type ID, keyed by the int value of GBehaviourTypeID, and
 * runs a behaviour's one-time awake step when it first leaves the pool.
 */
using System.Collections.Generic;
using Pools;
using UnityEngine.Events;

namespace Common
{
    public class GBehaviourPool : Singleton<GBehaviourPool>
    {
        private readonly Dictionary<int, ObjectPoolBase<GBehaviour>> m_FreeCache = new Dictionary<int, ObjectPoolBase<GBehaviour>>();

        public T Get<T>(GBehaviourTypeID typeID) where T : GBehaviour, new()
        {
            T com = ObjectPoolDictionaryUtils.Get<int, GBehaviour, T>(m_FreeCache, (int) typeID, OnRecycle);
            // A typeID of 0 marks an instance that has never been handed out. The ID is stamped
            // here and OnAwakeBehavior runs once per instance; an instance that comes back with
            // its ID already set skips it.
            if (com.typeID == 0)
            {
                com.typeID = (int) typeID;
                com.OnAwakeBehavior();
            }

            return com;
        }

        public void Recycle(GBehaviour com)
        {
            ObjectPoolDictionaryUtils.Recycle(m_FreeCache, com.typeID, com);
        }

        static void OnRecycle(GBehaviour com)
        {
            com.OnRecycle();
        }
    }
}
