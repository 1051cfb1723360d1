/*
 * A weak handle to an effect that other code can hold without keeping it alive. RequestSleep is
 * forwarded only while the pointer is valid, and the effect's transform is exposed through
 * cachedTransform. Clean drops the cached transform before cleaning the base pointer.
 */
using UnityEngine;
using Common;
using EntitySystem;
namespace EffectSystem
{
    public class EffectPtr : WeakPtr<EffectObjectBase>, IGameEffectPtr
    {
        protected bool m_HasCachedTransform;
        protected Transform m_CachedTransform;

        public EffectPtr()
        {
        }

        public EffectPtr(EffectObjectBase o)
            : base(o)
        {
        }
        public void RequestSleep(bool detaching = true)
        {
            if (m_Valid)
            {
                m_Object.RequestSleep(detaching);
            }
        }
        #region ICachedTransform Members
        public Transform cachedTransform
        {
            get
            {
                if (!m_HasCachedTransform)
                {
                    m_CachedTransform = m_Object.transform;
                }
                return m_CachedTransform;
            }
        }
        #endregion

        public override void Clean()
        {
            m_HasCachedTransform = false;
            m_CachedTransform = null;
            base.Clean();
        }

        public static EffectPtr emptyptr;

    }
}
