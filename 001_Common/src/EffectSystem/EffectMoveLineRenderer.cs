/*
 * Draws lightning bolts between two points for an effect and, when entities are linked, keeps the
 * bolt ends following them every frame. SetConfig has to come first, since SetParing reads the
 * config and path to pick the per-end offsets that SetPositions adds. Run then gathers the owner's
 * LightningBoltScript children, either at once or when the owner's asset finishes loading. The
 * pooled bolt list is held until DisableGameComponent or the next Run returns it to the pool. If
 * either end is tracked, LateUpdate keeps driving the bolts; if neither is, they are placed once
 * and left.
 */
using System.Collections.Generic;
using Common;
using DigitalRuby.LightningBolt;
using EntitySystem;
using UnityEngine;

namespace EffectSystem
{
    public class EffectMoveLineRenderer : EffectMoveBase
    {
        /// <summary>
        /// Pooled list filled from the owner's children; it stays null until bolts are gathered,
        /// and LateUpdate does nothing while it is null.
        /// </summary>
        private List<LightningBoltScript> m_LineRendererAnimations;


        /// <summary>
        /// Offsets picked in SetParing and added to each end position; zero unless a config flag
        /// chose one.
        /// </summary>
        private Vector3 m_SrcOffset;
        private Vector3 m_DstOffset;
        /// <summary>
        /// Set by SetParing when the matching entity is valid; while either is true, LateUpdate
        /// moves the bolt ends each frame.
        /// </summary>
        private bool m_TraceSrc;
        private bool m_TraceDst;

        protected Vector3 m_SrcPos;
        protected Vector3 m_DstPos;

        /// <summary>
        /// Gates both LateUpdate and the asset-load callback, so a load that finishes after the
        /// effect is disabled is ignored.
        /// </summary>
        protected bool m_Running = false;
        public IGameEntityPtr m_OtherTarget;

        public override EffectMoveType ActionType => EffectMoveType.eEffectMoveLineRenderer;

        public override bool IsTracing => true;

        public override bool HasCollisionEvent => true;

        public void SetConfig(EffectBallisticsConfig config, int pathIndex)
        {
            m_Config = config;
            // pathIndex must be within config.Paths; SetParing later reads the first and last
            // points of this path.
            m_PathConfig = config.Paths[pathIndex];
        }

        public override void Run()
        {
            m_Running = true;
            RegListenLightningLoader();
        }

        public override void SetParams(List<int> args)
        {
            // Needs at least two arguments; only the second is read, and any nonzero value turns
            // rotation on.
            IsRotated = args[1] != 0;
        }

        public override void SetPositions(Vector3 StartPoint, Vector3 EndPoint)
        {
            m_SrcPos = StartPoint;
            m_DstPos = EndPoint;

            // The offsets come from SetParing, so it has to run first for them to apply here.
            m_SrcPos += m_SrcOffset;
            m_DstPos += m_DstOffset;
        }


        public virtual void SetParing(IGameEntityPtr t, IGameEntityPtr c)
        {
            //这是是否追踪的字段
            if (WeakPtrUtils.IsValid(t))
            {
                m_TraceSrc = true;
                m_Target = t;

                {
                    IGameEntityPtr target = m_Target;
                    // The mass-center height wins when both flags are set; the path-point offset
                    // is used only when it is off.
                    if (m_Config.addMassYOffsetToSrc)
                    {
                        m_SrcOffset = new Vector3(0, target.localHitMassCenter.y, 0);
                    }
                    else if (m_Config.addPosOffsetToSrc)
                    {
                        var dir = target.cachedTransform.forward;
                        // Flattening the facing keeps any pitch of the entity out of the offset,
                        // so only its horizontal heading turns the first path point. Example:
                        // facing +X with first point (0, 1, 2) gives an offset of (2, 1, 0).
                        dir.y = 0;
                        dir = dir.normalized;
                        Quaternion qua = Quaternion.LookRotation(dir);
                        m_SrcOffset = qua * m_PathConfig.Points[0];
                    }
                }
            }
            else
            {
                m_TraceSrc = false;
            }

            if (WeakPtrUtils.IsValid(c))
            {
                m_TraceDst = true;
                m_OtherTarget = c;

                {
                    IGameEntityPtr otherTarget = m_OtherTarget;
                    if (m_Config.addMassYOffsetToDst)
                    {
                        m_DstOffset = new Vector3(0, otherTarget.localHitMassCenter.y, 0);
                    }
                    else if (m_Config.addPosOffsetToDst)
                    {
                        var dir = otherTarget.cachedTransform.forward;
                        dir.y = 0;
                        dir = dir.normalized;
                        Quaternion qua = Quaternion.LookRotation(dir);
                        // The destination end uses the path's last point, turned by the other
                        // entity's horizontal heading in the same way.
                        m_DstOffset = qua * m_PathConfig.Points[m_PathConfig.Points.Length-1];
                    }
                }
            }
            else
            {
                m_TraceDst = false;
            }
        }


        public void UnLink(bool src, bool dst)
        {
            // Clearing a side stops LateUpdate from following it; that end stays at its last
            // position.
            if (src)
            {
                m_Target = null;
                m_TraceSrc = false;
            }

            if (dst)
            {
                m_OtherTarget = null;
                m_TraceDst = false;
            }
        }


        private void LateUpdate()
        {
            if (!m_Running || m_LineRendererAnimations == null)
                return;
            if (m_TraceSrc)
            {
                // A tracked entity that is no longer valid ends the effect at once, before any
                // bolt is moved this frame.
                if (!m_Target.IsVaild)
                {
                    EndOfAction(m_SrcPos, true);
                    return;
                }

                m_DstPos = this.m_Target.cachedTransform.position;
                m_DstPos += m_DstOffset;
            }

            if (m_TraceDst)
            {
                if (!m_OtherTarget.IsVaild)
                {
                    EndOfAction(m_DstPos, true);
                    return;
                }

                m_SrcPos = m_OtherTarget.cachedTransform.position;
                m_SrcPos += m_SrcOffset;
            }

            foreach (var lineRendererAnim in m_LineRendererAnimations)
            {
                lineRendererAnim.StartObject.transform.position = m_SrcPos;
                lineRendererAnim.EndObject.transform.position = m_DstPos;

                // Both the end objects and the bolt itself get the new positions each frame.
                lineRendererAnim.TriggerUpdate(m_SrcPos, m_DstPos);
            }
        }


        public void OnLightningBoltScriptTriggerReady(List<LightningBoltScript> lines)
        {
            foreach (var lineRendererAnim in lines)
            {
                // Manual mode leaves it to this component to decide when each bolt is triggered.
                lineRendererAnim.ManualMode = true;
            }

            // Takes ownership of the pooled list; RecycleLineRendererAnimations returns it.
            m_LineRendererAnimations = lines;

            if (m_TraceSrc || m_TraceDst)
            {
                m_Running = true;
                enabled = true;
            }
            else
            {
                foreach (var lineRendererAnim in m_LineRendererAnimations)
                {
                    lineRendererAnim.StartObject.transform.position = m_SrcPos;
                    lineRendererAnim.EndObject.transform.position = m_DstPos;

                    lineRendererAnim.TriggerUpdate(m_SrcPos, m_DstPos);
                }

                // With nothing to follow, the bolts are placed once and LateUpdate stays idle
                // after this.
                m_Running = false;
            }
        }


        private void OnAssetLoadFinishAction(GameObject go)
        {
            if (!m_Running)
                return;
            // On this path the bolts are gathered from the loaded object rather than from the
            // owner.
            var lst = Pools.ListPool<LightningBoltScript>.Get();
            go.GetComponentsInChildren<LightningBoltScript>(lst);
            OnLightningBoltScriptTriggerReady(lst);
        }


        private void RecycleLineRendererAnimations()
        {
            if (m_LineRendererAnimations != null)
            {
                Pools.ListPool<LightningBoltScript>.Recycle(m_LineRendererAnimations);
                m_LineRendererAnimations = null;
            }
        }

        private void RegListenLightningLoader()
        {
            // Returns any list from an earlier Run to the pool before a new one is gathered.
            RecycleLineRendererAnimations();
            // If the owner's render object already exists, the bolts are gathered now; otherwise
            // the load callback gathers them later.
            if (m_Owner.hasRenderObject)
            {
                var lst = Pools.ListPool<LightningBoltScript>.Get();
                m_Owner.GetComponentsInChildren<LightningBoltScript>(lst);
                OnLightningBoltScriptTriggerReady(lst);
            }
            else
            {
                m_Owner.onAssetLoadFinishAction += OnAssetLoadFinishAction;
            }
        }

        public override void DisableGameComponent()
        {
            // Clearing tracking and the running flag first keeps LateUpdate and a late load
            // callback from touching the bolts once the list is recycled.
            m_TraceSrc = false;
            m_TraceDst = false;
            m_OtherTarget = null;
            m_Running = false;
            RecycleLineRendererAnimations();
            base.DisableGameComponent();
        }


        private void OnDrawGizmos()
        {
            // Draws m_Dir, a field of the base class, as a unit ray from this object.
            Gizmos.DrawRay(transform.position, m_Dir.normalized);
        }
    }
}
