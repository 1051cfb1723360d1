/*
 * Keeps a world-space object placed on a game entity. SetEntity resolves the entity by id and
 * records an offset, and Update calls FlushPosition every frame while following is on. The target
 * point is the entity's position plus the offset plus its HUD offset, with the HUD x mirrored when
 * the entity is flipped. With Damping above zero the object eases toward that point and bobs along
 * FloatOffset. Its rotation is copied from the main logic camera when one exists.
 */
using UnityEngine;
using Common;
using EntitySystem;

namespace VELNOZO
{
    /// <summary>
    /// 跟随对象
    /// </summary>
    public class VELNOZOFollowEntity : MonoBehaviour
    {
        /// <summary>
        /// 跟随变量
        /// </summary>
        public float Damping;
        public Vector3 FloatOffset = Vector3.zero;
        public float FloatRate = 1;
        protected Transform m_FollowTransform;
        protected Vector3 m_Offset;
        protected Transform m_ThisTransform;
        protected bool m_EnableFollow;
        protected Entity m_FollowEntity;
        Vector3 m_CurPosition;
        float m_Time;

        public void SetEntity(int guid, Vector3 offset)
        {
            // guid -1 turns following off and uses offset as an absolute world position; it relies
            // on Awake having cached the transform.
            if(guid == -1)
            {
                m_FollowEntity = null;
                m_EnableFollow = false;
                m_ThisTransform.position = offset;
                return;
            }

            m_Time = 0;
            m_Offset = offset;
            m_FollowEntity = EntityManager.Instance.GetEntity(guid);
            if (m_FollowEntity != null)
            {
                m_FollowTransform = m_FollowEntity.ThisTransform;
                this.enabled = true;
                bool HudFilpX = m_FollowEntity.GetFlipX();

                Vector3 HudOffset = m_FollowEntity.GetHudOffset();
                if (HudFilpX)
                {
                    HudOffset.x = -HudOffset.x;
                }

                // The eased position starts on the target, so damping begins with no lag.
                m_CurPosition = m_FollowTransform.position + m_Offset + HudOffset;

                FlushPosition();

                m_EnableFollow = true;
            }
            else
            {
                m_EnableFollow = false;
            }
        }

        private void FlushPosition()
        {
            // If the followed transform is gone, the component disables itself and stops
            // following.
            if (m_FollowTransform == null)
            {
                this.enabled = false;
                m_EnableFollow = false;
                return;
            }
            bool m_HudFilpX = m_FollowEntity.GetFlipX();
            Vector3 HudOffset = m_FollowEntity.GetHudOffset();
            if (m_HudFilpX)
            {
                HudOffset.x = -HudOffset.x;
            }
            // Matches the main logic camera's rotation so the object faces the same way as the
            // view.
            if (GameFrame.HasMapLogicCamera)
            {
                m_ThisTransform.rotation = GameFrame.MainLogicCamera.transform.rotation;
            }

            if (Damping <= 0)
            {
                m_ThisTransform.position = m_FollowTransform.position + m_Offset + HudOffset;
            }
            else
            {
                m_Time += Time.deltaTime;
                Vector3 dest = m_FollowTransform.position + m_Offset + HudOffset;                
                float distance = Vector3.Distance(m_CurPosition, dest);

                // Each frame covers Damping*deltaTime of the remaining gap; Damping 5 at 0.02 s
                // per frame closes 10% per frame.
                m_CurPosition = Vector3.Lerp(m_CurPosition, dest, Time.deltaTime * Damping);
                // The bob amplitude shrinks with lag: it is full within 0.2 units of the target
                // and one fifth at 1 unit away.
                float normal = 1 / Mathf.Max(1, distance * 5);
                // Sine of the accumulated time: FloatRate sets the bob speed and FloatOffset its
                // direction and size.
                Vector3 floatOffset = FloatOffset * normal * Mathf.Sin(m_Time * FloatRate);
                m_ThisTransform.position = m_CurPosition + floatOffset;
            }

            if (GameFrame.HasMapLogicCamera)
            {
                m_ThisTransform.rotation = GameFrame.MainLogicCamera.transform.rotation;
            }
        }

        private void Awake()
        {
            m_ThisTransform = this.transform;
        }

        private void Update()
        {
            if (m_EnableFollow == true)
            {
                FlushPosition();
            }

        }
    }
}
