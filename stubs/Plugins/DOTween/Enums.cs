// Stand-in for DOTween's public enums (DG.Tweening): Ease, LoopType, RotateMode, PathType, PathMode,
// UpdateType, ScrambleMode, AxisConstraint, LogBehaviour. Ease and RotateMode are stored as numbers in
// the game's data, so they keep the library's order.
namespace DG.Tweening
{
    public enum Ease
    {
        Unset,
        Linear,
        InSine,
        OutSine,
        InOutSine,
        InQuad,
        OutQuad,
        InOutQuad,
        InCubic,
        OutCubic,
        InOutCubic,
        InQuart,
        OutQuart,
        InOutQuart,
        InQuint,
        OutQuint,
        InOutQuint,
        InExpo,
        OutExpo,
        InOutExpo,
        InCirc,
        OutCirc,
        InOutCirc,
        InElastic,
        OutElastic,
        InOutElastic,
        InBack,
        OutBack,
        InOutBack,
        InBounce,
        OutBounce,
        InOutBounce,
        Flash,
        InFlash,
        OutFlash,
        InOutFlash,
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
        Incremental,
    }

    public enum RotateMode
    {
        /// <summary>Shortest way, never more than 360 degrees.</summary>
        Fast,
        /// <summary>Goes to the given euler angles, even beyond 360.</summary>
        FastBeyond360,
        /// <summary>Adds the value to the rotation around world axes.</summary>
        WorldAxisAdd,
        /// <summary>Adds the value to the rotation around local axes.</summary>
        LocalAxisAdd,
    }

    public enum PathType
    {
        Linear,
        CatmullRom,
        CubicBezier,
    }

    public enum PathMode
    {
        Ignore,
        Full3D,
    }

    public enum UpdateType
    {
        Normal,
        Late,
        Fixed,
    }

    public enum ScrambleMode
    {
        None,
        All,
        Uppercase,
        Lowercase,
        Numerals,
        Custom,
    }

    [System.Flags]
    public enum AxisConstraint
    {
        None = 0,
        X = 2,
        Y = 4,
        Z = 8,
    }

    public enum LogBehaviour
    {
        Default,
        Verbose,
        ErrorsOnly,
    }
}
