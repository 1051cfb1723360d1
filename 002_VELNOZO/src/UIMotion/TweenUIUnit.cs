/*
 * Keeps a UI element's anchored position so it can be restored, either at once or by a DOTween
 * move, while it registers with a list controller on enable and unregisters on disable. Init
 * stores the id and controller, and only on its first call caches the RectTransform and the
 * current anchored position. EnableSelf and PlayTransition do nothing before that first Init. Both
 * kill any running enable tween first, and the target position, duration, ease and delay come from
 * the passed unit, or from this unit when none is given.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace UIMotion
{
    public class TweenUIUnit : MonoBehaviour
    {
        [HideInInspector]
        public TweenUIListController _controller = null;

        public int GUID
        {
            get
            {
                return _GUID;
            }
        }

        /// <summary>
        /// Stays -1 until Init assigns an id.
        /// </summary>
        private int _GUID = -1;

        void OnEnable()
        {
            if (_controller != null)
            {
                _controller.Register(this);
            }
        }

        void OnDisable()
        {
            if (_controller != null)
            {
                _controller.UnRegister(this);
            }
        }

        void OnDestroy()
        {
            StopTransition();
        }

        public void Init(int guid, TweenUIListController control)
        {
            _GUID = guid;
            _controller = control;
            // Repeated Init calls only swap the id and controller, keeping the position captured
            // the first time.
            if (!m_hasInit)
            {
                m_hasInit = true;
                mThisRectTransform = transform.GetComponent<RectTransform>();
                DefaultLocalPosition = mThisRectTransform.anchoredPosition;
            }
        }

        /// <summary>
        /// The ani argument is not read here; the position is always set at once.
        /// </summary>
        public virtual void EnableSelf(TweenUIUnit tweenUnit = null, bool ani = true)
        {
            if(!m_hasInit)
            {
                return;
            }
            if (tweenUnit==null)
            {
                tweenUnit = this;
            }
            // The running tween is killed so it does not keep moving the element after the snap.
            if (mEnableTweener != null)
            {
                mEnableTweener.Kill(false);
            }

            mThisRectTransform.anchoredPosition = tweenUnit.DefaultLocalPosition;
        }

        public virtual void PlayTransition(TweenUIUnit tweenUnit = null, bool ani = true)
        {
            if (!m_hasInit)
            {
                return;
            }
            
            if (tweenUnit == null)
            {
                tweenUnit = this;
            }

            if (mEnableTweener != null)
            {
                mEnableTweener.Kill(false);
            }

            if (ani)
            {
                // The type checked is this unit's own EnableTweenType. Only eMove starts a tween;
                // with any other type and ani true, the position is left as it is.
                switch (EnableTweenType)
                {
                    case eTweenType.eMove:
                        mEnableTweener = mThisRectTransform.DOAnchorPos(tweenUnit.DefaultLocalPosition, tweenUnit.EnableTweenDuration, false).SetEase(tweenUnit.EnableTweenEase).SetDelay(tweenUnit.EnableTweenDelay).OnComplete(EnableTweenComplete);
                        break;
                }
            }
            else
            {
                mThisRectTransform.anchoredPosition = tweenUnit.DefaultLocalPosition;
            }
        }
        private void EnableTweenComplete()
        {
            // Clearing the field makes the later kill checks skip a finished tweener.
            mEnableTweener = null;

        }
        public eTweenType EnableTweenType;
        public Ease EnableTweenEase = Ease.OutQuad;
        public float EnableTweenDuration = 0.5f;
        public float EnableTweenDelay = 0.0f;

        [HideInInspector]
        public Vector3 DefaultLocalPosition;
        RectTransform mThisRectTransform;
        Tweener mEnableTweener;
        [HideInInspector]
        protected virtual void StopTransition()
        {
            if(mEnableTweener != null)
            {
                mEnableTweener.Kill(false);
                mEnableTweener = null;
            }
        }

        bool m_hasInit = false;
    }
}
