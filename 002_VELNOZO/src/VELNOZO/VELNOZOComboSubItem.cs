/*
 * Attached to a UI list entry, it forwards pointer down, up and click events to delegates set by
 * its owner, passing itself so the receiver can read Index and Mainindex. OnCreate activates the
 * item, parents it and places it, and OnRecycle stops its tween and hides it. AnchorPosYTween
 * animates the vertical anchored position, and it keeps at most one tween running per item.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace VELNOZO
{
    public class VELNOZOComboSubItem : VELNOZOWidgetBase,
                                    IPointerUpHandler,
                                    IPointerDownHandler,
                                    IPointerClickHandler
    {
        public delegate void OnPointerDownDelegate(VELNOZOComboSubItem item);
        public delegate void OnPointerUpDelegate(VELNOZOComboSubItem item);
        public OnPointerDownDelegate ePointerDownDelegate;
        public OnPointerUpDelegate ePointerUpDelegate;
        public OnComboSubItemClickDelegate ePointerClickDelegate;
        public int Index { get { return _index; } }
        public int Mainindex { get { return _mainindex; } }
        /// <summary>
        /// Both indexes stay -1 until set; OnCreate assigns only Index, so Mainindex changes only
        /// through SetMainIndex.
        /// </summary>
        int _index = -1;
        int _mainindex = -1;

        public void SetPointerUpEevent(OnPointerUpDelegate e)
        {
            ePointerUpDelegate = e;
        }

        public void SetPointerDwownEevent(OnPointerDownDelegate e)
        {
            ePointerDownDelegate = e;
        }

        public void SetPointerClickEevent(OnComboSubItemClickDelegate e)
        {
            ePointerClickDelegate = e;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // With no delegate assigned the event is ignored; each handler follows the same
            // pattern.
            if (ePointerClickDelegate != null)
            {
                ePointerClickDelegate(this);
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (ePointerUpDelegate != null)
            {
                ePointerUpDelegate(this);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (ePointerDownDelegate != null)
            {
                ePointerDownDelegate(this);
            }
        }

        public void SetIndex(int index)
        {
            this._index = index;
        }

        public void SetMainIndex(int index)
        {
            this._mainindex = index;
        }

        public void OnCreate(Transform parent, Vector3 position, int index)
        {
            gameObject.SetActive(true);
            // Passing false keeps the item's local values rather than its world pose, so the scale
            // and local position written next are relative to the new parent.
            transform.SetParent(parent, false);
            transform.localScale = Vector3.one;
            m_ThisRectTransform.localPosition = position;
            SetIndex(index);
        }

        public Ease TweenEaseFunc = Ease.OutQuad;
        protected Tweener mTweener;
        public void AnchorPosYTween(float y, float duration)
        {
        // Kill(false) stops the previous tween where it is without jumping to its end, so the new
        // tween starts from the current position.
        if (mTweener != null)
            {
                mTweener.Kill(false);
                mTweener = null;
            }
            // OnComplete clears mTweener, so a finished tween is not killed again by the next call
            // or by OnRecycle.
            mTweener = m_ThisRectTransform.DOAnchorPosY(y, duration).SetEase(TweenEaseFunc).OnComplete(OnTweenComplete);
        }

        void OnTweenComplete()
        {
            if (mTweener != null)
            {
                mTweener = null;
            }
        }

        Tweener boxTweener;
        /// <summary>
        /// The tween is killed before hiding, so a hidden item does not keep moving, and a later
        /// OnCreate sets its position anew.
        /// </summary>
        public void OnRecycle()
        {
            if (mTweener != null)
            {
                mTweener.Kill(false);
                mTweener = null;
            }
            gameObject.SetActive(false);
        }
    }
}
