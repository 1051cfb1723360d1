/*
 * Curve-based transition settings, whose CreateRunner maps transitionType to a runner class that
 * reads animationCurves by index.
 */
using System;
using UnityEngine;

namespace UIMotion
{
    [System.Serializable]
    public class UICurveTransitionConfig : UITransitionConfig
    {
        /// <summary>
        /// The meaning depends on the runner: vertical spacing uses spacing and alpha, grid uses
        /// width, height and alpha, and children fader uses alpha only.
        /// </summary>
        public AnimationCurve[] animationCurves;

        public override UITransitionRunner CreateRunner()
        {
            switch (transitionType)
            {
                case TransitionType.GridLayoutGroupCellSize:
                    return new UICurveTransitionGridLayoutGroupRunner(transitionType);

                case TransitionType.VerticalLayoutGroupSpace:
                    return new UICurveVerticalLayoutGroupSpaceRunner(transitionType);

                case TransitionType.ChildrenFader:
                    return new UICurveChildrenFader(transitionType);
            }

            // Any other transition type yields no runner.
            return null;
        }
    }
}
