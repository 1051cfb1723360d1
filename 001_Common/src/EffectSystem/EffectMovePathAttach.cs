/*
 * Keeps an effect attached to a tracked entity at a fixed offset, either snapping to it each frame
 * or easing toward it. Accept reads one path from the ballistics config, takes its first point as
 * the offset, and picks an attach mode from the path's ease and the config's two delay values. Run
 * places the effect once. Unity's LateUpdate then follows the target every frame until the target
 * is null or invalid, when EndOfAction is raised. SetParams decides whether the offset and
 * rotation follow the target's orientation.
 */
using UnityEngine;
using System.Collections.Generic;
using EntitySystem;
using DG.Tweening;

namespace EffectSystem
{
    public class EffectMovePathAttach : EffectMoveBase
    {
        /// <summary>
        /// Offset from the target. In rotated modes it is turned by the target's rotation, so with
        /// the target yawed 90 degrees an offset of (0,0,1) ends up at (1,0,0) from it.
        /// </summary>
        public Vector3 mOffset;
        /// <summary>
        /// SmoothDamp velocity carried from frame to frame. Accept zeroes it before any damped
        /// mode, so motion from an earlier run does not carry over.
        /// </summary>
        public Vector3 mDampVelcity;
        /// <summary>
        /// eBase snaps the position, and also the rotation when rotated. The damp modes ease
        /// translation, rotation or both.
        /// </summary>
        public enum eAttachType
        {
            eBase,
            eDampAll,
            eDampTranslate,
            eDampRotation,
        }
        public eAttachType AttachType;

        public override EffectMoveType ActionType { get { return EffectMoveType.eEffectMovePathAttach; } }
        public override bool IsTracing { get { return true; } }
        public override bool HasCollisionEvent { get { return true; } }

        /// <summary>
        /// Smooth time in seconds passed to Vector3.SmoothDamp, read from the config's ZMaxLength.
        /// </summary>
        private float translationDelay { get { return m_Config.ZMaxLength; } }
        /// <summary>
        /// Used as a turn rate: RotateTowards gets Time.deltaTime times this value, so 90 turns the
        /// effect by at most 90 degrees per second.
        /// </summary>
        private float rotationDelay { get { return m_Config.ZMinLength; } }

        public override void Run()
        {
            RunInit();
            // Zeroing the smooth time for this one call makes SmoothDamp, which clamps it to a
            // tiny minimum, land on the target at once. The first placement is therefore not
            // eased, and the value is restored right after. Rotation easing is not affected.
            var zMaxLength = m_Config.ZMaxLength;
            m_Config.ZMaxLength = 0.0f;
            LateUpdate();
            m_Config.ZMaxLength = zMaxLength;
        }
        public override void SetParams(List<int> args)
        {
            // Only the second argument is read, so the list needs at least two entries; nonzero
            // means follow the target's rotation. LateUpdate branches on this flag, while Accept
            // picks the mode from the path's SupportRotation.
            IsRotated = args[1] != 0;
        }
        /// <summary>
        /// Positions come from the target and mOffset, so the given points are ignored.
        /// </summary>
        public override void SetPositions(Vector3 StartPoint, Vector3 EndPoint) { }

        void LateUpdate()
        {
            if (m_Target == null) //目标丢失后 直接无条件删除，不能按超时计算
            {
                EndOfAction(m_ThisTransform.position, true);
                return;
            }
            // A target that is not null but no longer valid ends the action the same way.
            if (!m_Target.IsVaild)
            {
                EndOfAction(m_ThisTransform.position, true);
                return;
            }

            IGameEntityPtr target = m_Target;
            switch (AttachType)
            {
                case eAttachType.eBase:
                    {
                        if (IsRotated)
                        {
                            var t = target.cachedTransform;
                            m_ThisTransform.SetPositionAndRotation(t.position + t.rotation * mOffset, t.rotation);
                        }
                        else
                        {
                            m_ThisTransform.position = target.cachedTransform.position + mOffset;
                        }
                    }
                    break;
                case eAttachType.eDampAll:
                    {
                        if (IsRotated)
                        {
                            var t = target.cachedTransform;
                            var p = t.position + t.rotation * mOffset;
                            // Both parts are eased: the position moves through SmoothDamp toward
                            // the rotated offset point, and the rotation steps toward the
                            // target's.
                            m_ThisTransform.SetPositionAndRotation(
                            Vector3.SmoothDamp(transform.position, p, ref mDampVelcity, translationDelay),
                            Quaternion.RotateTowards(transform.rotation, t.rotation, Time.deltaTime * rotationDelay));
                        }
                        else
                        {
                            var p = target.cachedTransform.position + mOffset;
                            m_ThisTransform.position = Vector3.SmoothDamp(transform.position, p, ref mDampVelcity, translationDelay);
                        }
                    }
                    break;
                case eAttachType.eDampTranslate:
                    {
                        if (IsRotated)
                        {
                            var t = target.cachedTransform;
                            var p = t.position + t.rotation * mOffset;
                            // The position is eased, while the rotation is copied straight from
                            // the target.
                            m_ThisTransform.SetPositionAndRotation(Vector3.SmoothDamp(transform.position,
                            p, ref mDampVelcity, translationDelay), t.rotation);
                        }
                        else
                        {
                            var p = target.cachedTransform.position + mOffset;
                            m_ThisTransform.position = Vector3.SmoothDamp(transform.position,
                            p, ref mDampVelcity, translationDelay);
                        }
                    }
                    break;
                case eAttachType.eDampRotation:
                    // This branch applies mOffset in world space even when rotated, and turns by
                    // rotationDelay.
                    if (IsRotated)
                    {
                        var t = target.cachedTransform;
                        m_ThisTransform.SetPositionAndRotation(target.cachedTransform.position + mOffset,
                        Quaternion.RotateTowards(transform.rotation, t.rotation, Time.deltaTime * rotationDelay));
                    }
                    else
                    {
                        m_ThisTransform.position = target.cachedTransform.position + mOffset;
                    }
                    break;
            }
        }

        public override void Accept(EffectBallisticsConfig config, int index)
        {
            m_Config = config;
            // An index past the end picks a random path instead; for example, index 5 with 3 paths
            // picks 0, 1 or 2.
            if (index >= config.Paths.Length)
                index = UnityEngine.Random.Range(0, config.Paths.Length);
            var path = config.Paths[index];
            SupportRotation = path.IsRotated;

            //如果没有曲线
            if (path.EaseFunc == Ease.Unset)
            {
                AttachType = eAttachType.eBase;
                mOffset = path.Points[0];
            }
            else
            {
                mOffset = path.Points[0];
                mDampVelcity = Vector3.zero;
                // Mode choice: ZMaxLength 0.2 and ZMinLength 90 with rotation support give
                // eDampAll. ZMaxLength 0 with ZMinLength 90 gives eDampRotation. Both at zero give
                // eBase.
                if (translationDelay > 0.0f)
                {
                    if (SupportRotation && rotationDelay > 0.0f)
                    {
                        AttachType = eAttachType.eDampAll;
                    }
                    else
                    {
                        AttachType = eAttachType.eDampTranslate;
                    }
                    return;
                }

                if (SupportRotation && rotationDelay > 0.0f)
                {
                    AttachType = eAttachType.eDampRotation;
                }
                else
                {
                    AttachType = eAttachType.eBase;
                }
            }
        }

        void OnDrawGizmos()
        {
            // Editor gizmo: a unit-length ray from the effect along m_Dir.
            Gizmos.DrawRay(m_ThisTransform.position, m_Dir.normalized);
        }
    }
}
