/*
 * Data for one tween step: a shared config asset holding type, target value, ease and duration,
 * paired with a per-use delay.
 */
using DG.Tweening;
using UnityEngine;

namespace UIMotion
{
    [System.Serializable]
    public class UITweenTransitionData
    {
        public UITweenTransitionConfig Config;
        public float Delay;
    }

    [System.Serializable]
    public class UITweenTransitionConfig : ScriptableObject
    {
        public eTweenType TweenType;
        public Vector3 TweenValue;
        public Ease TweenEase = Ease.OutQuad;
        public float TweenDuration = 0.5f;
    }
}
