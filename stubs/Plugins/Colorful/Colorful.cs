// Stand-in for Colorful FX's camera effects: they keep their settings and their enabled state;
// the custom Negative.Fade really moves its amount over time on the frame loop. Nothing is drawn.
using UnityEngine;

namespace Colorful
{
    public abstract partial class BaseEffect : MonoBehaviour
    {
    }

    public partial class Wiggle : BaseEffect
    {
        public enum Algorithm
        {
            Simple,
            Complex
        }

        public Algorithm Mode = Algorithm.Complex;
        public float Speed = 1f;
        public float Frequency = 12f;
        public float Amplitude = 0.01f;
    }

    public partial class Grayscale : BaseEffect
    {
    }

    public partial class Negative : BaseEffect
    {
        public float Amount = 1f;

        float fadeFrom;
        float fadeTo;
        float fadeTime;
        float fadeElapsed;
        bool fading;
        bool fadeEnable;

        // Fades Amount to `amount` (enable) or to 0 (disable) over `time` seconds; the effect is
        // on while it fades and turns off at the end of a fade out.
        public void Fade(bool enable, float amount, float time)
        {
            fadeFrom = enabled ? Amount : 0f;
            fadeTo = enable ? amount : 0f;
            fadeTime = time;
            fadeElapsed = 0f;
            fadeEnable = enable;
            fading = true;
            enabled = true;
            if (time <= 0f)
            {
                EndFade();
            }
        }

        void Update()
        {
            if (!fading)
            {
                return;
            }
            fadeElapsed += Time.deltaTime;
            if (fadeElapsed >= fadeTime)
            {
                EndFade();
                return;
            }
            Amount = Mathf.Lerp(fadeFrom, fadeTo, fadeElapsed / fadeTime);
        }

        void EndFade()
        {
            fading = false;
            Amount = fadeTo;
            enabled = fadeEnable;
        }
    }
}
