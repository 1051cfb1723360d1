/*
 * Wraps a BaseEntity in the WeakPtr base and forwards its transform and entity type through
 * m_Object; one shared empty instance serves as a placeholder.
 */
using Common;
using UnityEngine;

namespace obdeRex
{
    public class BaseEntityPtr : WeakPtr<BaseEntity>
    {
        protected static BaseEntityPtr m_Emptyptr = null;

        public BaseEntityPtr()
        { }

        public BaseEntityPtr(BaseEntity o)
            : base(o)
        { }

        public Transform ThisTransform
        {
            get { return m_Object.ThisTransform; }
        }

        public int EntityType
        {
            get { return m_Object.EntityType; }
        }

        public static BaseEntityPtr emptyptr
        {
            get
            {
                // Created on first access and reused after that, so every caller of emptyptr gets
                // the same instance.
                if (ReferenceEquals(m_Emptyptr, null))
                {
                    m_Emptyptr = new BaseEntityPtr();
                }
                return m_Emptyptr;
            }
        }
    }
}
