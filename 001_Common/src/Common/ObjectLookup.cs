/*
 * Gives objects small integer ids in a per-type dictionary and periodically drops entries whose
 * value has become null. Every ObjectLookup adds itself to a static list when constructed.
 * ObjectLookupUpdater, ticked as an ILoopAble, calls OnUpdate on one lookup from that list each
 * time its delay elapses, cycling through the list in order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    public interface IObjectLookupItem
    {
        int objectLookupID { get; set; }
    }

    public interface IObjectLookup
    {
        void OnUpdate();
    }

    public class ObjectLookupUpdater : ILoopAble
    {
        public static void Add(IObjectLookup lookup)
        {
            s_ObjectLookupList.Add(lookup);
        }

        static List<IObjectLookup> s_ObjectLookupList = new List<IObjectLookup>();

        public ObjectLookupUpdater(float time)
        {
            m_DelayTime = time;
        }
        float m_TimePassed = 0.0f;
        float m_DelayTime;
        int m_LookupIndex = 0;

        public void OnStart()
        {
        }

        /// <summary>
        /// For example, a delay of 0.5 with three lookups checks each lookup once every 1.5 s.
        /// Leftover time beyond the delay is discarded, and the index wraps to 0 after the last
        /// lookup.
        /// </summary>
        public void OnUpdate()
        {
            m_TimePassed += Time.deltaTime;
            if (m_TimePassed < m_DelayTime)
                return;
            m_TimePassed = 0.0f;
            if (m_LookupIndex < s_ObjectLookupList.Count)
            {
                s_ObjectLookupList[m_LookupIndex].OnUpdate();
            }
            m_LookupIndex++;
            if (m_LookupIndex >= s_ObjectLookupList.Count)
                m_LookupIndex = 0;

        }

        public void OnLateUpdate()
        {
        }

        public void OnFixedUpdate()
        {
        }

        public void OnDestroy()
        {
        }
    }

    public class ObjectLookup<T> : Dictionary<int, T>, IObjectLookup where T : IObjectLookupItem
    {
        /// <summary>
        /// Ids start at 1 and only grow, so 0 means the item is not registered.
        /// </summary>
        int globalObjectLookupID = 0;

        public ObjectLookup()
        {
            ObjectLookupUpdater.Add(this);
        }

        public void OnAwake(T item)
        {
            item.objectLookupID = ++globalObjectLookupID;
            this.Add(item.objectLookupID, item);
        }

        /// <summary>
        /// Resets the id to 0 after removing the entry, so a second OnDestroy on the same item does
        /// nothing.
        /// </summary>
        public void OnDestroy(T item)
        {
            if (item.objectLookupID != 0)
            {
                this.Remove(item.objectLookupID);
                item.objectLookupID = 0;
            }
        }

        public bool Get(int id, out T obj)
        {
            return TryGetValue(id, out obj);
        }

        /// <summary>
        /// Removes at most one null entry per call and then returns immediately, because changing
        /// the dictionary invalidates the running enumerator.
        /// </summary>
        public void OnUpdate()
        {
            using (var enumerator = this.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var item = enumerator.Current;
                    if (item.Value == null)
                    {
                        Debug.LogErrorFormat("ObjectLookup type = {0} id = {1} is lost reference", typeof(T).ToString(), item.Key);
                        this.Remove(item.Key);
                        return;
                    }
                }
            }
        }

    }
}
