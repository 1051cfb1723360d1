/*
 * Drives a separate target transform onto this one. Assigning targetNode resets the speed ratios
 * and the delay; LateUpdate then eases the node in, hooks it and keeps it pinned. When the target
 * changes, the component is disabled or the node disappears, onLostCallback receives targetNodeID
 * and a flag. Both callbacks are cleared before they run, so each registration fires at most once.
 */
using UnityEngine;

namespace Common
{
    /// <summary>
    /// Each LateUpdate, moves and turns the target node toward this object (plus translateOffset) at
    /// the set speeds. Once within 0.1 units it locks the node to this transform and fires
    /// onHookCallback once.
    /// </summary>
    public class TransformHook : MonoBehaviour
    {
        public delegate void OnHookCallback(Transform src, Transform dst);
        public delegate void OnLostCallback(int id, LostTargetFlag flag);
        public enum LostTargetFlag
        {
            Disable,
            Change,
            Lost,
        }

        public OnHookCallback onHookCallback;
        public OnLostCallback onLostCallback;

        public float rotationSpeedUpRatio = 0;
        public float rotationSpeed = 8;
        public Vector3 translateOffset = Vector3.zero;
        public float translateSpeedUpRatio = 0;
        public float translateSpeed = 16;
        public float delay = 0;

        protected Transform m_ThisTransform;
        protected Transform m_TargetNode;

        protected bool m_HasTargetNode;
        protected float m_TranslateSpeedRatio;
        protected float m_RotationSpeedRatio;
        protected bool m_HasHook;
        protected float m_DelayTimePass;

        public Transform targetNode
        {
            get => m_HasTargetNode ? m_TargetNode : null;
            // Assigning a different non-null node first fires the Change loss for the old one.
            // That zeroes targetNodeID and consumes onLostCallback, so set the new id and callback
            // after the node. Assigning null clears the target without any callback.
            set
            {
                if (m_TargetNode == value)
                    return;
                if (value != null)
                {
                    if (m_TargetNode != null)
                    {
                        OnLostTarget(LostTargetFlag.Change);
                    }
                    m_HasTargetNode = true;
                    m_TargetNode = value;
                    OnSetTarget();
                }
                else
                {
                    m_HasTargetNode = false;
                    m_TargetNode = null;
                }
            }
        }

        public int targetNodeID { get; set; }
        
        protected void Awake()
        {
            m_ThisTransform = base.transform;
        }

        /// <summary>
        /// Negative translate and rotate speeds together mean snap: the node hooks at once,
        /// ignoring delay. Otherwise the hook flag is reset so easing starts over.
        /// </summary>
        protected virtual void OnSetTarget()
        {
            m_TranslateSpeedRatio = 1;
            m_RotationSpeedRatio = 1;
            m_DelayTimePass = 0;
            if (translateSpeed < 0 && rotationSpeed < 0)
            {
                OnFinishHookLerpStep();
            }
            else
            {
                m_HasHook = false;
            }
        }

        protected void OnDisable()
        {
            OnLostTarget(LostTargetFlag.Disable);
        }

        /// <summary>
        /// The callback is copied and cleared before it runs, so a handler that registers a new
        /// callback keeps it.
        /// </summary>
        protected void OnLostTarget(LostTargetFlag flag)
        {
            m_TargetNode = null;
            m_HasTargetNode = false;
            var targetNodeId = targetNodeID;
            targetNodeID = 0;
            if (onLostCallback != null)
            {
                var callback = onLostCallback;
                onLostCallback = null;
                callback(targetNodeId, flag);
            }
        }

        protected void LateUpdate()
        {
            OnUpdate();
        }

        protected virtual void OnUpdate()
        {
            // Also catches a destroyed node, since Unity's == treats it as null. After the first
            // call the callback is gone, so later frames only reset the fields.
            if (!m_HasTargetNode || m_TargetNode == null)
            {
                OnLostTarget(LostTargetFlag.Lost);
                return;
            }

            // With delay 0 there is no wait; otherwise nothing moves until delay seconds have
            // accumulated.
            m_DelayTimePass += Time.deltaTime;
            if (m_DelayTimePass < delay)
                return;

            if (m_HasHook)
            {
                m_TargetNode.SetPositionAndRotation(m_ThisTransform.position, m_ThisTransform.rotation);
                return;
            }

            // Each ratio starts at 1 and grows by its speed-up value per second, scaling the base
            // speed. With translateSpeed 16 and translateSpeedUpRatio 2, the speed after 1 s is 3
            // × 16 = 48 units per second.
            m_TranslateSpeedRatio += Time.deltaTime * translateSpeedUpRatio;
            var translateSpeed = Time.deltaTime * m_TranslateSpeedRatio;

            m_RotationSpeedRatio += Time.deltaTime * rotationSpeedUpRatio;
            var rotateSpeed = Time.deltaTime * m_RotationSpeedRatio;

            // The offset is in this object's local axes, rotated into world space.
            var targetPos = m_ThisTransform.position + m_ThisTransform.rotation * translateOffset;

            m_TargetNode.SetPositionAndRotation(
                Vector3.MoveTowards(m_TargetNode.position, targetPos, translateSpeed * this.translateSpeed),
                Quaternion.RotateTowards(m_TargetNode.rotation, m_ThisTransform.rotation, rotateSpeed * this.rotationSpeed));

            // The finish test compares with targetPos, so an offset still lets the node hook.
            // 0.01 squared means a distance under 0.1 units.
            if ((targetPos - m_TargetNode.position).sqrMagnitude < 0.01f)
            {
                OnFinishHookLerpStep();
            }
        }

        /// <summary>
        /// Snaps to this transform's exact position and rotation, so any translateOffset is dropped
        /// once the node is hooked and its rotation is forced even if not yet aligned.
        /// </summary>
        private void OnFinishHookLerpStep()
        {
            m_HasHook = true;
            m_TargetNode.SetPositionAndRotation(m_ThisTransform.position, m_ThisTransform.rotation);
            if (onHookCallback != null)
            {
                var callback = onHookCallback;
                onHookCallback = null;
                callback(m_ThisTransform, m_TargetNode);
            }
        }
    }
}
