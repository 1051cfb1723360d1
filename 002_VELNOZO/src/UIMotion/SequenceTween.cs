/*
 * Moves one UI element to a slot position chosen by a SequenceTweenController and can fade it in
 * when it is enabled. Awake records the starting anchored position and makes sure a CanvasGroup
 * exists. Enabling registers the element with its controller, which then calls SetAnchoredPostion
 * and PlayTransition. Disabling unregisters it so the controller can re-flow the rest. Update
 * drives the alpha fade by hand, while the move uses a DOTween tweener that is killed before each
 * new move and on destroy.
 */
using UnityEngine;
using DG.Tweening;
using TweenExt;

namespace UIMotion
{
    public class SequenceTween : MonoBehaviour
    {
        [HideInInspector]
        public SequenceTweenController S_Controller;

        public eTweenType EnableTweenType;
        public Ease EnableTweenEase = Ease.OutQuad;
        public float EnableTweenDuration = 0.5f;
        public bool IsEnableApha = false;
        public float EnableTweenDelay = 0;
        public float AphaDuration = 2;

        [HideInInspector]
        public Vector3 DefaultLocalPosition;

        private RectTransform mThisRectTransform;

        private Tweener mEnableTweener;
        private bool m_hasInit = false;
        private CanvasGroup _canvasGroup;
        private float _AphaDuration;
        private bool _isFixedOrgin = false;
        private bool _onEnable = true;

        //------------------------------------------
        private void Awake()
        {
            // This flag is set first so Init can tell whether Awake already ran, because the
            // controller calls Init and reads DefaultLocalPosition, possibly before this
            // component's own Awake.
            m_hasInit = true;

            _canvasGroup = transform.GetComponent<CanvasGroup>();
            if (_canvasGroup == null)
            {
                _canvasGroup = this.gameObject.AddComponent<CanvasGroup>();
            }

            mThisRectTransform = transform.GetComponent<RectTransform>();
            // This start position becomes the element's slot in the controller's lookup table and
            // the snap target when PlayTransition runs without animation.
            DefaultLocalPosition = mThisRectTransform.anchoredPosition;
        }
        private void OnEnable()
        {
            if (S_Controller != null)
            {
                S_Controller.Register(this);
            }

            if (IsEnableApha)
            {
                // Starting from zero lets Update fade the element back in.
                _canvasGroup.alpha = 0;
            }

            _onEnable = true;
        }
        private void OnDisable()
        {
            if (S_Controller != null)
            {
                S_Controller.UnRegister(this);
            }
        }
        private void OnDestroy()
        {
            StopTransition();
        }

        private void Update()
        {
            if (_onEnable == true)
            {
                if (IsEnableApha == true)
                {
                    _AphaDuration += Time.deltaTime;
                    // Alpha is elapsed time over AphaDuration. With AphaDuration 2, alpha is 0.5
                    // after 1 second. Once elapsed time reaches 2, alpha is clamped to 1 and the
                    // timer resets for the next enable.
                    _canvasGroup.alpha = _AphaDuration / AphaDuration;
                    if (_AphaDuration >= AphaDuration)
                    {
                        _canvasGroup.alpha = 1;
                        _AphaDuration = 0;
                        _onEnable = false;
                    }
                }
            }

          
        }

        public void Init()
        {
            if (!m_hasInit)
            {
                Awake();
            }
        }

        public void SetAnchoredPostion(Vector2 pos)
        {
            mThisRectTransform.anchoredPosition = pos;
        }

        public virtual void PlayTransition(Vector2 target, bool ani = true)
        {
            if (!m_hasInit)
            {
                return;
            }

            if (mEnableTweener != null)
                mEnableTweener.Kill(false);

            if (ani)
            {
                switch (EnableTweenType)
                {
                    // Only eMove builds a tween; any other type starts no movement.
                    case eTweenType.eMove:
                        mEnableTweener = mThisRectTransform.DOAnchorPos(target,
                            EnableTweenDuration, false)
                            .SetEase(EnableTweenEase)
                            .SetDelay(EnableTweenDelay)
                            .OnComplete(EnableTweenComplete);
                       
                        break;
                }
            }
            else
            {
                mThisRectTransform.anchoredPosition = DefaultLocalPosition;
            }
        }

        private void EnableTweenComplete()
        {
            // The reference is cleared so StopTransition does not try to kill a tweener that has
            // already completed.
            mEnableTweener = null;
        }

        [HideInInspector]
        protected virtual void StopTransition()
        {
            if (mEnableTweener != null)
            {
                mEnableTweener.Kill(false);
                mEnableTweener = null;
            }
        }
    }

}
