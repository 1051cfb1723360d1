// Stand-in for DOTween's DOVirtual (DG.Tweening): eased values computed on demand, with no tween.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static partial class DOVirtual
    {
        /// <summary>The value between from and to at a 0..1 point of the given ease.</summary>
        public static float EasedValue(float from, float to, float lifetimePercentage, Ease easeType)
        {
            return from + (to - from) * EaseManager.Evaluate(easeType, lifetimePercentage, 1f, 1.70158f, 0f);
        }
    }
}
