using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Events;

namespace Pools
{
    /// <summary>
    /// This is a global registry of every pool built from ObjectPoolBase. Entries are only ever
    /// added, and duplicates are kept, so each registered pool stays referenced and is listed
    /// separately.
    /// </summary>
    public static class ObjectPoolStatistics
    {
        public struct ObjectPoolInfo
        {
            public string typeName;
            public IObjectPool objectPool;
        }

        private static List<ObjectPoolInfo> s_ObjectPoolList = new List<ObjectPoolInfo>();
        private static HashSet<string> s_TypeHash = new HashSet<string>();

        private static StringBuilder s_StringBuilder = new StringBuilder();

        public static void Register(IObjectPool objectPool)
        {
            // This registers under the pool's own runtime type, for example
            // "Pools.ObjectPool`1[System.String]", rather than the element type.
            Register(objectPool, objectPool.GetType());
        }

        public static void Register(IObjectPool objectPool, Type objectType)
        {
            Register(objectPool, objectType.ToString());
        }

        public static void Register(IObjectPool objectPool, string objectTypeName)
        {
            ObjectPoolInfo info = new ObjectPoolInfo();
            info.objectPool = objectPool;
            info.typeName = objectTypeName;

            s_ObjectPoolList.Add(info);
        }

        public static void GetStatistics(StringBuilder sb)
        {
            // The caller's builder is emptied first. Output looks like "ObjectPools:", then a tab,
            // a type name, "=" and the count of inactive objects for each pool.
            sb.Length = 0;

            sb.AppendLine("ObjectPools:");
            foreach (var objectPool in s_ObjectPoolList)
            {
                sb.Append("\t");
                sb.Append(objectPool.typeName);
                sb.Append("=");
                sb.AppendLine(objectPool.objectPool.countInactive.ToString());
            }
        }

        public static void ClearObjectPools()
        {
            foreach (var objectPool in s_ObjectPoolList)
            {
                // This only empties each stack. countAll is left unchanged, so countActive
                // afterwards equals countAll.
                objectPool.objectPool.ClearObjectPool();
            }
        }
    }

    /// <summary>
    /// 原始对象池基类，主要依赖里氏替换原则实现集合存储和获取的统一
    /// Implementation of a basic data structure for various object pool implementations.
    /// </summary>
    public class ObjectPoolBase<T> : IObjectPool
    {
        /// <summary>
        ///The internal stack to store objects.
        /// </summary>
        protected readonly Stack<T> m_Stack = new Stack<T>();

        /// <summary>
        ///The callback for releasing objects on return into the pool.
        /// </summary>
        protected readonly UnityAction<T> m_ActionOnRelease;

        /// <summary>
        /// countAll goes up only in ObjectPool.Get when it creates an object, and down only when
        /// Recycle drops one. Example: countAll 5 with 2 on the stack gives countActive 3.
        /// </summary>
        public int countAll { get; set; }

        /// <summary>
        ///Number of active objects to keep track.
        /// </summary>
        public int countActive { get { return countAll - countInactive; } }

        /// <summary>
        ///Number of inactive objects to keep track.
        /// </summary>
        public int countInactive { get { return m_Stack.Count; } }

        private readonly int m_MaxPoolSize;

        /// <summary>
        /// Constructor to define the object pool.
        /// </summary>
        /// <param name="actionOnRelease">The callback to call when returning an item.</param>
        /// <param name="maxPoolSize">The maximum number of items kept in the pool.</param>
        public ObjectPoolBase(UnityAction<T> actionOnRelease, int maxPoolSize = 16)
        {
            m_ActionOnRelease = actionOnRelease;
            m_MaxPoolSize = maxPoolSize;
            // Every pool registers itself when it is constructed. It is listed under the element
            // type name, for example "System.Text.StringBuilder".
            ObjectPoolStatistics.Register(this, typeof(T));
        }

        public ObjectPoolBase(UnityAction<T> actionOnRelease,string typeName,int maxPoolSize = 16)
        {
            m_ActionOnRelease = actionOnRelease;
            m_MaxPoolSize = maxPoolSize;
            ObjectPoolStatistics.Register(this, typeName);
        }

        /// <summary>
        /// Try to get an item from the pool.
        /// </summary>
        /// <param name="t">When this method returns, contains the object from the pool if the pool was not empty; otherwise, the default value for the type of the t parameter. This parameter is passed uninitialized.</param>
        /// <returns>True if the pool contains an object that can be grabbed from the pool.</returns>
        public bool TryGet(out T t)
        {
            // TryGet never creates an object and never changes countAll.
            if (m_Stack.Count == 0)
            {
                t = default(T);
                return false;
            }
            t = m_Stack.Pop();
            return true;
        }

        /// <summary>
        /// Return an item to the pool.
        /// </summary>
        /// <param name="element">The object to return to the pool.</param>
        public void Recycle(T element)
        {
            // A repeat is caught only when the element is the most recently recycled one. Earlier
            // entries in the stack are not checked.
            if (m_Stack.Count > 0 && object.ReferenceEquals(m_Stack.Peek(), element))
                Debug.LogError("Internal error. Trying to destroy object that is already released to pool.");

            // The release callback runs even when the element is about to be dropped by the size
            // cap below.
            if (m_ActionOnRelease != null)
                m_ActionOnRelease(element);

            // The check runs before the push, so with maxPoolSize 16 the stack can hold up to 17
            // objects. Dropped objects are taken out of countAll so countActive stays correct.
            if (m_Stack.Count > m_MaxPoolSize)
            {
                countAll--;
                return;
            }

            m_Stack.Push(element);
        }

        public void ClearObjectPool()
        {
            m_Stack.Clear();
        }
    }

    /// <summary>
    /// Instance-based implementation of a Object pool.
    /// </summary>
    public class ObjectPool<T> : ObjectPoolBase<T> where T : new()
    {
        protected readonly UnityAction<T> m_ActionOnGet;

        /// <summary>
        /// Constructor to define the object pool.
        /// </summary>
        /// <param name="actionOnGet">The callback to call when grabbing an item from the pool.</param>
        /// <param name="actionOnRelease">The callback to call when returning an item.</param>
        /// <param name="maxPoolSize">The maximum number of items kept in the pool.</param>
        public ObjectPool(UnityAction<T> actionOnGet, UnityAction<T> actionOnRelease, int maxPoolSize = 16) : base(actionOnRelease, maxPoolSize)
        {
            this.m_ActionOnGet = actionOnGet;
        }

        /// <summary>
        /// Either grab an object from the stack or create a new object matching this Object pool type.
        /// </summary>
        /// <returns>A new T or an existing T from the pool.</returns>
        public T Get()
        {
            T element;
            if (m_Stack.Count == 0)
            {
                // A new object is created only when the stack is empty, and countAll counts each
                // creation.
                element = new T();
                countAll++;
            }
            else
            {
                element = m_Stack.Pop();
            }

            // The get callback runs for both new and reused objects.
            if (m_ActionOnGet != null)
                m_ActionOnGet(element);

            return element;
        }
    }
}
