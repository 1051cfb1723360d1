/*
 * Wraps a reference with a validity flag. The constructor that takes an object sets the flag and
 * Clean clears it; the reference held is an ordinary strong one.
 */
using UnityEngine;

namespace Common {
    public class WeakPtr<T> where T : class
    {
        protected T m_Object;
        protected bool m_Valid = false;

        public WeakPtr()
        {

        }

        public WeakPtr(T o)
        {
            m_Valid = true;
            m_Object = o;
        }

        public virtual void Clean()
        {
            m_Object = null;
            m_Valid = false;
        }

        public T Object
        {
            get
            {
                // Reading while invalid logs an error and returns null instead of throwing.
                if (m_Valid)
                    return m_Object;
                Debug.LogError("please use IsValid to check If Object Valid");
                return null;
            }
        }

        public bool IsVaild => m_Valid;

        public bool IsVaildSafe
        {
            get
            {
                // Also drops the flag when the stored reference is null, so a pointer built around
                // null turns invalid on its first check here.
                if (m_Valid && m_Object == null)
                {
                    m_Object = null;
                    m_Valid = false;
                }
                return m_Valid;
            }
        }
    }

    public static class WeakPtrUtls
    {
        /// <summary>
        /// Checks only IsVaild, so it never clears the stored pointer.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this WeakPtr<T> self) where T : UnityEngine.Object
        {
            return self == null || !self.IsVaild;
        }
    }
}
