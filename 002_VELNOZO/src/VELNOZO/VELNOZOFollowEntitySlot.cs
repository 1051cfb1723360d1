/*
 * Makes m_TargetTransform mirror a slot on an entity: its position plus an offset, its rotation,
 * its X flip as the sign of local scale x, and its visibility as the slot's active state.
 * SetFollow resolves the entity and slot, seeds the cached state from the entity root and applies
 * it at once through ForceFlush. While following is on, Update then re-resolves a lost slot and
 * runs each Flush step. Each step compares the new value with its cached one and writes to the
 * target only when it has changed.
 */
using UnityEngine;
using Common;
using EntitySystem;

namespace VELNOZO
{
    /// <summary>
    /// 跟随对象
    /// </summary>
    public class VELNOZOFollowEntitySlot : MonoBehaviour
    {
        /// <summary>
        /// 跟随对象
        /// </summary>
        protected bool m_EnableFollow = false;
        protected Vector3 m_Offset = Vector3.zero;
        public Transform m_TargetTransform;
        protected Entity m_FollowEntity;
        protected Transform m_FollowSlot;
        protected string m_FollowSlotName;
        protected Color m_CurrentColor;
        protected bool m_CurrentVisible;
        protected Vector3 m_CurrentPosition;
        protected Quaternion m_CurrentRotation;
        protected bool m_CurrentFlipX;
        private void Awake()
        {

        }
        private void Update()
        {
            if (m_EnableFollow == true)
            {
                CheckSlot();
                FlushPosition();
                FlushRotation();
                FlushColor();
                FlushFlipX();
                FlushVisible();
            }
        }
        private void CheckSlot()
        {
            // A missing slot is looked up again only when the entity reports an actor root; an
            // empty slot name means the entity's own transform.
            if (m_FollowSlot == null && m_FollowEntity.GetActorRootTransform() != null)
            {
                if (string.IsNullOrEmpty(m_FollowSlotName))
                {
                    m_FollowSlot = m_FollowEntity.ThisTransform;
                }
                else
                {
                    m_FollowSlot = m_FollowEntity.GetSlotTransform(m_FollowSlotName);
                }
            }
        }
        private void FlushPosition()
        {
            if (m_FollowSlot != null)
            {
                Vector3 newPos = m_FollowSlot.position;
                // Exact comparison: any change in the slot's position rewrites the target, and the
                // offset is added only when writing.
                if (newPos != m_CurrentPosition)
                {
                    m_CurrentPosition = newPos;
                    m_TargetTransform.position = m_CurrentPosition + m_Offset;
                }
            }
        }
        private void FlushRotation()
        {
            if (m_FollowSlot != null)
            {
                Quaternion newRot = m_FollowSlot.rotation;
                if (newRot != m_CurrentRotation)
                {
                    m_CurrentRotation = newRot;
                    m_TargetTransform.rotation = newRot;
                }
            }
        }
        private void FlushColor()
        {
        }
        private void FlushFlipX()
        {
            // Unlike the other steps, the flip is read from the entity even when no slot is
            // resolved.
            bool flip = m_FollowEntity.GetFlipX();
            if (flip != m_CurrentFlipX)
            {
                m_CurrentFlipX = flip;
                Vector3 scale = Vector3.one;
                // Scale is rebuilt from one each time, so any other scale on the target is
                // replaced by (±1,1,1).
                scale.x *= m_CurrentFlipX ? -1 : 1;
                m_TargetTransform.localScale = scale;
            }
        }
        private void FlushVisible()
        {
            // An unresolved slot counts as hidden, so the target stays inactive until a slot is
            // found.
            var visible = m_FollowSlot != null && m_FollowSlot.gameObject.activeInHierarchy;
            if (visible != m_CurrentVisible)
            {
                m_CurrentVisible = visible;
                m_TargetTransform.gameObject.SetActive(m_CurrentVisible);
            }
        }

        public void SetFollow(int guid, string slotName, Vector3 offset)
        {
            // guid -1 clears the follow and hides the target.
            if(guid == -1)
            {
                m_FollowEntity = null;
                m_EnableFollow = false;
                m_TargetTransform.gameObject.SetActive(false);
                return;
            }
            // An id that resolves to no entity falls into the null branch of the overload below.
            SetFollow(EntityManager.Instance.GetEntity(guid), slotName, offset);
        }

        public void SetFollow(Entity entity, string slotName, Vector3 offset)
        {
            if(entity == null)
            {
                m_FollowEntity = null;
                m_EnableFollow = false;
                m_TargetTransform.gameObject.SetActive(false);
                return;
            }
            m_Offset = offset;
            m_FollowSlotName = slotName;
            m_FollowEntity = entity;
            if (m_FollowEntity != null)
            {
                if (string.IsNullOrEmpty(slotName))
                {
                    m_FollowSlot = m_FollowEntity.ThisTransform;
                }
                else
                {
                    m_FollowSlot = m_FollowEntity.GetSlotTransform(slotName);
                }

                // The cache is seeded from the entity root, not the slot; if the slot differs in
                // position, rotation or active state, the next Update moves or hides the target to
                // match it.
                m_CurrentVisible = m_FollowEntity.gameObject.activeInHierarchy;
                m_CurrentPosition = m_FollowEntity.ThisTransform.position;
                m_CurrentRotation = m_FollowEntity.ThisTransform.rotation;
                m_CurrentFlipX = m_FollowEntity.GetFlipX();
                m_CurrentColor = Color.white;

                m_EnableFollow = true;

                ForceFlush();
            }
            else
            {
                m_TargetTransform.gameObject.SetActive(false);
                m_EnableFollow = false;
            }
        }

        public void ForceFlush()
        {
            // Writes every cached value unconditionally, bypassing the change checks of the Flush
            // steps.
            m_TargetTransform.position = m_CurrentPosition + m_Offset;
            m_TargetTransform.rotation = m_CurrentRotation;
            Vector3 scale = Vector3.one;
            scale.x *= m_CurrentFlipX ? -1 : 1;
            m_TargetTransform.localScale = scale;
            m_TargetTransform.gameObject.SetActive(m_CurrentVisible);
        }
    }
}
