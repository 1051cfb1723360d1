/*
 * Reference-counted MonoBehaviour whose Release calls DeleteSelf when the count returns to exactly
 * 0; the base DeleteSelf does nothing.
 */
using Common;
using UnityEngine;

namespace Common
{
    public class RefMono : MonoBehaviour
    {
        protected int m_ReferencedCount;

        public int ReferencedCount
        {
            get { return m_ReferencedCount; }
        }

        public void Retain()
        {
            ++m_ReferencedCount;
        }

        public void Release()
        {
            --m_ReferencedCount;
            // Only the step to exactly 0 triggers deletion; further releases drive the count
            // negative without another call.
            if (m_ReferencedCount == 0)
            {
                DeleteSelf();
            }
        }

        void OnDestroy()
        {
        }

        protected virtual void DeleteSelf()
        {
        }
    }
}
