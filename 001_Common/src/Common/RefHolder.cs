/*
 * MonoBehaviour that owns a RefHolderPtr pointing at itself. The pointer is created in Awake, then
 * cleaned and dropped in OnDestroy, so ThisWeakPtr is null before Awake and after destruction. The
 * pooling hooks do nothing.
 */
using GameFramework;
using PoolSystem;
using UnityEngine;

namespace Common
{
    public class RefHolder : MonoBehaviour , IPooledRuntimeComponent
    {
        protected RefHolderPtr m_WeakPtr;

        public RefHolderPtr ThisWeakPtr
        {
            get { return m_WeakPtr; }
        }

        protected virtual void Awake()
        {
            m_WeakPtr = new RefHolderPtr(this);
        }

        protected virtual void OnDestroy()
        {
            if (m_WeakPtr != null)
            {
                m_WeakPtr.Clean();
                m_WeakPtr = null;
            }
        }
        
        /// <summary>
        /// Destroys the whole GameObject, not just this component.
        /// </summary>
        public void KillSelf()
        {
            Destroy(gameObject);
        }

        public void OnCreate(PooledAsset pa)
        {
        }

        public void OnRespawn()
        {
        }

        public void OnDespawn()
        {
        }
    }
}
