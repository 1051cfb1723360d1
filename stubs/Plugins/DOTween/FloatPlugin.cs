// Stand-in for DOTween's float plug-in: the arithmetic of float tweens (DOTween.To, fades, sizes).
using System;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening.Core
{
    internal sealed class FloatPlugin : TweenPlugin<float, float, FloatOptions>
    {
        public static readonly FloatPlugin Instance = new FloatPlugin();

        public override float ConvertToStart(TweenerCore<float, float, FloatOptions> t, float value) { return value; }
        public override float Add(float a, float b) { return a + b; }
        public override float Subtract(float a, float b) { return a - b; }
        public override float Distance(TweenerCore<float, float, FloatOptions> t) { return Math.Abs(t.changeValue); }

        public override void Evaluate(TweenerCore<float, float, FloatOptions> t, float eased, int increments, float time)
        {
            float value = t.startValue + t.changeValue * (increments + eased);
            if (t.plugOptions.snapping) value = (float)Math.Round(value);
            t.setter(value);
        }
    }
}
