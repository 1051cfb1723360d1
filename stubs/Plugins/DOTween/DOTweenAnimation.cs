// Stand-in for DOTween Pro's DOTweenAnimation (DG.Tweening): a component that builds one tween from its
// settings (type, target, end value, duration, delay, ease, loops, id), plays it on start when asked,
// and raises its UnityEvents on the tween's callbacks when the matching hasOn flag is set. Its controls
// act on every tween whose target is its GameObject, as the library's do.
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace DG.Tweening
{
    public partial class DOTweenAnimation : MonoBehaviour
    {
        public enum AnimationType
        {
            None,
            Move,
            LocalMove,
            Rotate,
            LocalRotate,
            Scale,
            Color,
            Fade,
        }

        public bool isValid;
        public bool isActive = true;
        public string id = "";
        public Tween tween;

        public AnimationType animationType;
        /// <summary>The component tweened; its own Transform when none is given.</summary>
        public Component target;
        public float duration = 1f;
        public float delay;
        public Ease easeType = Ease.OutQuad;
        public int loops = 1;
        public LoopType loopType = LoopType.Restart;
        public bool isRelative;
        public bool isFrom;
        public bool autoKill = true;
        public bool autoPlay = true;
        public float endValueFloat;
        public Vector3 endValueV3;
        public Color endValueColor = new Color(1, 1, 1, 1);

        public bool hasOnStart;
        public bool hasOnPlay;
        public bool hasOnUpdate;
        public bool hasOnStepComplete;
        public bool hasOnComplete;
        public bool hasOnRewind;
        public bool hasOnTweenCreated;
        public UnityEvent onStart = new UnityEvent();
        public UnityEvent onPlay = new UnityEvent();
        public UnityEvent onUpdate = new UnityEvent();
        public UnityEvent onStepComplete = new UnityEvent();
        public UnityEvent onComplete = new UnityEvent();
        public UnityEvent onRewind = new UnityEvent();
        public UnityEvent onTweenCreated = new UnityEvent();

        bool created;

        void Awake()
        {
            if (!isActive || !isValid) return;
            CreateTween();
            created = true;
        }

        void Start()
        {
            if (created || !isActive || !isValid) return;
            CreateTween();
            created = true;
        }

        void OnDestroy()
        {
            if (tween != null && tween.active) tween.Kill();
            tween = null;
        }

        /// <summary>Builds the tween anew (killing the one before), paused unless autoPlay.</summary>
        public void CreateTween()
        {
            if (tween != null && tween.active) tween.Kill();
            tween = null;
            Component on = target != null ? target : transform;
            tween = Build(on);
            if (tween == null) return;

            if (isFrom && tween is Tweener) ((Tweener)tween).From(isRelative);
            else tween.SetRelative(isRelative);
            tween.SetTarget(gameObject).SetDelay(delay).SetLoops(loops, loopType).SetAutoKill(autoKill).SetEase(easeType);
            if (!string.IsNullOrEmpty(id)) tween.SetId(id);
            if (hasOnStart) tween.OnStart(onStart.Invoke);
            if (hasOnPlay) tween.OnPlay(onPlay.Invoke);
            if (hasOnUpdate) tween.OnUpdate(onUpdate.Invoke);
            if (hasOnStepComplete) tween.OnStepComplete(onStepComplete.Invoke);
            if (hasOnComplete) tween.OnComplete(onComplete.Invoke);
            if (hasOnRewind) tween.OnRewind(onRewind.Invoke);
            if (!autoPlay) tween.Pause();
            if (hasOnTweenCreated) onTweenCreated.Invoke();
        }

        Tween Build(Component on)
        {
            Transform t = on as Transform ?? on.transform;
            switch (animationType)
            {
                case AnimationType.Move: return t.DOMove(endValueV3, duration);
                case AnimationType.LocalMove: return t.DOLocalMove(endValueV3, duration);
                case AnimationType.Rotate: return t.DORotate(endValueV3, duration);
                case AnimationType.LocalRotate: return t.DOLocalRotate(endValueV3, duration);
                case AnimationType.Scale: return t.DOScale(endValueV3, duration);
                case AnimationType.Color:
                {
                    Graphic g = on as Graphic ?? on.GetComponent<Graphic>();
                    if (g != null) return g.DOColor(endValueColor, duration);
                    SpriteRenderer s = on as SpriteRenderer ?? on.GetComponent<SpriteRenderer>();
                    return s != null ? s.DOColor(endValueColor, duration) : null;
                }
                case AnimationType.Fade:
                {
                    CanvasGroup c = on as CanvasGroup ?? on.GetComponent<CanvasGroup>();
                    if (c != null) return c.DOFade(endValueFloat, duration);
                    Graphic g = on as Graphic ?? on.GetComponent<Graphic>();
                    if (g != null) return g.DOFade(endValueFloat, duration);
                    SpriteRenderer s = on as SpriteRenderer ?? on.GetComponent<SpriteRenderer>();
                    return s != null ? s.DOFade(endValueFloat, duration) : null;
                }
                default:
                    return null;
            }
        }

        public void DOPlay()
        {
            DOTween.Play(gameObject);
        }

        public void DOPlayForward()
        {
            DOTween.PlayForward(gameObject);
        }

        public void DOPlayBackwards()
        {
            DOTween.PlayBackwards(gameObject);
        }

        public void DOPause()
        {
            DOTween.Pause(gameObject);
        }

        public void DOTogglePause()
        {
            // Only this component's own tween is toggled here. The library's DOTogglePause works
            // like the other controls: it toggles every tween whose target is this GameObject.
            if (tween != null) tween.TogglePause();
        }

        public void DORewind()
        {
            DOTween.Rewind(gameObject);
        }

        /// <summary>Plays from the start; a tween that was killed (auto-kill) is built again first.</summary>
        public void DORestart(bool fromHere = false)
        {
            // fromHere is ignored in this stub. In the library, fromHere on a relative tween makes
            // the tween start again from where its target is now.
            if (tween == null || !tween.active) CreateTween();
            DOTween.Restart(gameObject);
        }

        public void DORestartById(string id)
        {
            if (tween == null || !tween.active) CreateTween();
            DOTween.Restart(gameObject, id);
        }
    }
}
