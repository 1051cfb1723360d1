/*
 * A transition runner that fades in each child of the target RectTransform by an alpha curve,
 * staggered so later children start and finish later. While the target has no children and nothing
 * has been drawn since enable, OnUpdate returns Wait. After that it applies ApplyChildrenFader,
 * which the layout-group runners also call.
 */
using UnityEngine;

namespace UIMotion
{
    public class UICurveChildrenFader : UITransitionRunner
    {
        protected Transform m_TargetTransform;

        protected bool m_Intialized;

        /// <summary>
        /// Set on the first frame that has children, so a later empty child list no longer makes
        /// the runner wait. Cleared on enable and disable.
        /// </summary>
        protected bool m_HasUpdated;

        public UICurveTransitionConfig curveConfig { get; set; }

        public UICurveChildrenFader(TransitionType type) : base(type)
        {
        }

        public override void OnCreate(UITransitionConfig config)
        {
            curveConfig = config as UICurveTransitionConfig;
        }

        public override void OnInitialize(UITransitionMonoBehaviour monoBehaviour)
        {

            m_TargetTransform = monoBehaviour.GetComponent<RectTransform>();
        }

        public override void OnEnable(UITransitionMonoBehaviour monoBehaviour)
        {
            base.OnEnable(monoBehaviour);
            m_HasUpdated = false;
        }

        public override void OnDisable(UITransitionMonoBehaviour monoBehaviour)
        {
            m_HasUpdated = false;
        }
        public override void OnRecycle(UITransitionMonoBehaviour monoBehaviour)
        {
            m_Intialized = false;
            m_TargetTransform = null;
        }

        public override UpdateMode OnUpdate(UITransitionMonoBehaviour monoBehaviour, float u)
        {
            // Progress past 1 means the run is over, so the alphas keep their last values.
            if (u > 1f)
            {
                return UpdateMode.Continue;
            }

            int tmp_childCount = m_TargetTransform.childCount;
            if (tmp_childCount == 0 && !m_HasUpdated)
            {
                return UpdateMode.Wait;
            }

            m_HasUpdated = true;

            // Curve 0 of the config is the alpha curve.
            ApplyChildrenFader(curveConfig.animationCurves[0], u, m_TargetTransform, tmp_childCount);

            return UpdateMode.Continue;
        }

        public static void ApplyChildrenFader(AnimationCurve alphaCurve, float u, Transform targetTransform, int childCount)
        {
            for (int i = 0; i < childCount; i++)
            {
                Transform tmp_itemTransform = targetTransform.GetChild(i);
                var tmp_itemCanvasGroup = tmp_itemTransform.GetComponent<CanvasGroup>();
                // A child without a CanvasGroup gets one added, so the fade changes the hierarchy.
                if (!tmp_itemCanvasGroup)
                {
                    tmp_itemCanvasGroup = tmp_itemTransform.gameObject.AddComponent<CanvasGroup>();
                }

                // Example with 4 children: the thresholds are 0.25, 0.5, 0.75 and 1, and the curve
                // input is clamp(2u − t). At u = 0.5, child 1 reads 0.75 and child 4 reads 0. Each
                // child starts when u > t/2 and reaches 1 at u = (1 + t)/2, so the last child
                // finishes exactly at u = 1.
                float tmp_val = (i + 1) / (float)childCount;
                float tmp_curveVal = Mathf.Clamp01(u * 2 - tmp_val);
                tmp_itemCanvasGroup.alpha = alphaCurve.Evaluate(tmp_curveVal);
            }
        }
    }
}
