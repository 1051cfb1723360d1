// Stand-in for DOTween's plug-in option structs (DG.Tweening.Plugins.Options): the per-value-type
// settings a TweenerCore carries.
namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions
    {
        public bool snapping;
    }

    public struct VectorOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
    }

    public struct ColorOptions
    {
        public bool alphaOnly;
    }

    public struct QuaternionOptions
    {
        public RotateMode rotateMode;
    }

    public struct StringOptions
    {
        public bool richTextEnabled;
        public ScrambleMode scrambleMode;
        public char[] scrambledChars;
    }

    public struct PathOptions
    {
        public PathMode mode;
    }

    public struct Vector3ArrayOptions
    {
        public bool snapping;
    }
}
