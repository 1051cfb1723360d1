/*
 * Animates a HorizontalLayoutGroup's spacing from minus the first child's width up to its original
 * spacing, while fading children in through the shared staggered fader. Curve 0 drives the spacing
 * and curve 1 drives the alpha. OnDisable puts back the original spacing and clears the width
 * flag, so the next update reads the width again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UIMotion
{
    public class UICurveHorizontalLayoutGroupSpaceRunner : UITransitionRunner
    {
        protected HorizontalLayoutGroup m_LayoutGroup;

        protected Transform m_LayoutGroupTransform;

        /// <summary>
        /// Read in OnInitialize and restored in OnDisable.
        /// </summary>
        protected float m_OriginalSpacing;

        //源Spacing
        protected bool m_SrcSpacingSet = false;

        /// <summary>
        /// Stays -1 until the first child's width is read.
        /// </summary>
        protected float m_SrcSpacing = -1;

        public UICurveTransitionConfig curveConfig { get; set; }

        public UICurveHorizontalLayoutGroupSpaceRunner(TransitionType type) : base(type)
        {
        }

        public override void OnCreate(UITransitionConfig config)
        {
            curveConfig = config as UICurveTransitionConfig;
        }

        public override void OnInitialize(UITransitionMonoBehaviour monoBehaviour)
        {
            m_LayoutGroup = monoBehaviour.GetComponent<HorizontalLayoutGroup>();
            m_OriginalSpacing = m_LayoutGroup.spacing;
            m_LayoutGroupTransform = m_LayoutGroup.transform;

            // The first child's width is read here, or on the first update once a child exists.
            if (m_LayoutGroupTransform.childCount > 0)
            {
                RectTransform tmp_childRectTransform = m_LayoutGroupTransform.GetChild(0) as RectTransform;
                m_SrcSpacing = tmp_childRectTransform.sizeDelta.x;
                m_SrcSpacingSet = true;
            }
        }

        public override void OnDisable(UITransitionMonoBehaviour monoBehaviour)
        {
            m_LayoutGroup.spacing = m_OriginalSpacing;
            m_SrcSpacingSet = false;
        }

        public override void OnRecycle(UITransitionMonoBehaviour monoBehaviour)
        {
            m_LayoutGroup = null;
            m_LayoutGroupTransform = null;
        }

        public override UpdateMode OnUpdate(UITransitionMonoBehaviour monoBehaviour, float u)
        {
            if (u > 1f)
            {
                return UpdateMode.Continue;
            }

            int tmp_childCount = m_LayoutGroupTransform.childCount;
            // The start spacing depends on the first child, so the runner waits until one exists.
            if (tmp_childCount == 0)
            {
                return UpdateMode.Wait;
            }

            if (!m_SrcSpacingSet)
            {
                m_SrcSpacing = (m_LayoutGroupTransform.GetChild(0) as RectTransform).sizeDelta.x;
                m_SrcSpacingSet = true;
            }

            u = Mathf.Clamp01(u);

            // Example with a child width of 100 and an original spacing of 10: a curve value of 0
            // gives −100, 0.5 gives −45 and 1 gives 10. With equal widths, a value of 0 stacks the
            // children on top of each other. The unclamped lerp lets curves that go past 0 or 1
            // overshoot.
            m_LayoutGroup.spacing = Mathf.LerpUnclamped(-m_SrcSpacing, m_OriginalSpacing, curveConfig.animationCurves[0].Evaluate(u));
            UICurveChildrenFader.ApplyChildrenFader(curveConfig.animationCurves[1], u, m_LayoutGroupTransform, tmp_childCount);

            return UpdateMode.Continue;
        }
    }
}
