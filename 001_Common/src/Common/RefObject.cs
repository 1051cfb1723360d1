/*
 * Holds a serializable key record and the reference-counted base class used by RefList and the
 * delayed-release manager.
 */
using Common;
using UnityEngine;

namespace Common
{
    [System.Serializable]
    public class NamedObject
    {
        public string _ldikey;
    }

    public abstract class RefObject : IRef
    {
        protected int m_ReferencedCount;
        public int ReferencedCount { get { return m_ReferencedCount; } }
        protected float m_ReleaseTime;
        public float ReleaseTime { get { return m_ReleaseTime; } }
        ~RefObject() { }

        public void Retain()
        {
            ++m_ReferencedCount;
        }

        /// <summary>
        /// Stamps ReleaseTime on every release and calls DeleteSelf when the count reaches exactly
        /// 0.
        /// </summary>
        public void Release()
        {
            --m_ReferencedCount;
            m_ReleaseTime = Time.unscaledTime;
            if (m_ReferencedCount == 0)
            {
                DeleteSelf();
            }
        }
        /// <summary>
        /// Queues one Release 0.1 s later on the unscaled clock, so the count is not decremented
        /// until then.
        /// </summary>
        public void AutoRelease()
        {
            MemoryManagerMonoBehaviour.DelayRelease(this, 0.1f);
        }

        protected abstract void DeleteSelf();
    }
}
