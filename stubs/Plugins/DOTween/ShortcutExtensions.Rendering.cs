// Stand-in for DOTween's shortcuts on rendering and audio components (DG.Tweening): Camera ortho size
// and shakes, SpriteRenderer colour and alpha, AudioSource volume (the library's sprite and audio
// modules).
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        public static TweenerCore<float, float, FloatOptions> DOOrthoSize(this Camera target, float endValue, float duration)
        {
            return Tweens.FloatTo(() => target.orthographicSize, x => target.orthographicSize = x, endValue, duration, target);
        }

        public static Tweener DOShakePosition(this Camera target, float duration, float strength = 3f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            Transform t = target.transform;
            return Tweens.Offsets(() => t.localPosition, x => t.localPosition = x,
                ShakeOffsets.Shake(duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut), duration, target);
        }

        public static Tweener DOShakeRotation(this Camera target, float duration, float strength = 90f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            Transform t = target.transform;
            return Tweens.Offsets(() => t.localEulerAngles, x => t.localRotation = Quaternion.Euler(x),
                ShakeOffsets.Shake(duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut), duration, target);
        }
    }

    public static partial class DOTweenModuleSprite
    {
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return Tweens.ColorTo(() => target.color, x => target.color = x, endValue, duration, target);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return Tweens.AlphaTo(() => target.color, x => target.color = x, endValue, duration, target);
        }
    }

    public static partial class DOTweenModuleAudio
    {
        /// <summary>The volume stays within 0..1.</summary>
        public static TweenerCore<float, float, FloatOptions> DOFade(this AudioSource target, float endValue, float duration)
        {
            endValue = Mathf.Clamp01(endValue);
            return Tweens.FloatTo(() => target.volume, x => target.volume = x, endValue, duration, target);
        }
    }
}
