/*
 * Scales a GridLayoutGroup's cell size by two curves (curve 0 for x, curve 1 for y) relative to
 * the size captured on initialize, and fades children with curve 2 through the shared staggered
 * fader. Once progress passes 1, it restores the original cell size a single time. OnDisable also
 * restores the size and clears that one-time flag.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UIMotion
{
    public class UICurveTransitionGridLayoutGroupRunner : UITransitionRunner
    {
        /// <summary>
        /// Marks that the restore after the end has been done, so it runs once until disable or
        /// recycle clears it.
        /// </summary>
        protected bool m_MarkLayoutForRebuild;

        protected GridLayoutGroup m_GridLayoutGroup;

        protected RectTransform m_GridLayoutGroupTransform;

        protected Vector2 m_OriginalCellSize;

        public UICurveTransitionConfig curveConfig { get; set; }

        public UICurveTransitionGridLayoutGroupRunner(TransitionType type) : base(type)
        {
        }

        public override void OnCreate(UITransitionConfig config)
        {
            curveConfig = config as UICurveTransitionConfig;
        }

        public override void OnInitialize(UITransitionMonoBehaviour monoBehaviour)
        {
            m_GridLayoutGroup = monoBehaviour.GetComponent<GridLayoutGroup>();
            m_OriginalCellSize = m_GridLayoutGroup.cellSize;
            m_GridLayoutGroupTransform = m_GridLayoutGroup.transform as RectTransform;
        }

        public override void OnDisable(UITransitionMonoBehaviour monoBehaviour)
        {
            m_GridLayoutGroup.cellSize = m_OriginalCellSize;
            m_MarkLayoutForRebuild = false;
        }

        public override void OnRecycle(UITransitionMonoBehaviour monoBehaviour)
        {
            m_MarkLayoutForRebuild = false;
            m_GridLayoutGroup = null;
            m_GridLayoutGroupTransform = null;
        }

        public override UpdateMode OnUpdate(UITransitionMonoBehaviour monoBehaviour, float u)
        {
            if (u > 1f)
            {
                if (!m_MarkLayoutForRebuild)
                {
                    m_GridLayoutGroup.cellSize = m_OriginalCellSize;
                    m_MarkLayoutForRebuild = true;
                }
                return UpdateMode.Continue;
            }

            u = Mathf.Clamp01(u);
            // Example: an original size of 200×100 with curve values 0.5 and 1 gives 100×100.
            m_GridLayoutGroup.cellSize = new Vector2(
                m_OriginalCellSize.x * curveConfig.animationCurves[0].Evaluate(u),
                m_OriginalCellSize.y * curveConfig.animationCurves[1].Evaluate(u));

            AnimationCurve tmp_alphaCurve = curveConfig.animationCurves[2];
            int tmp_childCount = m_GridLayoutGroupTransform.childCount;
            // Unlike the spacing runners, this one does not wait for children; with zero children
            // the fader loop simply does nothing.
            UICurveChildrenFader.ApplyChildrenFader(tmp_alphaCurve, u, m_GridLayoutGroupTransform, tmp_childCount);

            return UpdateMode.Continue;
        }
    }
}
