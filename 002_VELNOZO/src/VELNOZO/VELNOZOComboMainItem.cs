/*
 * Wraps a UI element that forwards pointer click, down and up events to caller-supplied delegates,
 * passing itself so one handler can serve many items. It stores an index, a main id and an expand
 * column count; each starts at -1, and only the index and count have setters here. It animates its
 * anchored X or Y position with DOTween, keeping one running tween at a time. OnCreate activates
 * and places it, and OnRecycle stops its tween and hides it, which suits pooling.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
namespace VELNOZO 
{
    public class VELNOZOComboMainItem : VELNOZOWidgetBase , IPointerClickHandler ,IPointerUpHandler ,IPointerDownHandler
    {
        public delegate void OnPointerDownDelegate(VELNOZOComboMainItem item);
        public delegate void OnPointerUpDelegate(VELNOZOComboMainItem item);
        private int _index = -1;
        private int _mainId = -1;
        private int _addExpandColumCount = -1;
        /// <summary>
        /// Each setter replaces its delegate rather than adding to it, so only the last handler
        /// assigned receives the event.
        /// </summary>
        public OnComboMainItemClickDelegate ePointerClickDelegate;
        public OnPointerDownDelegate ePointerDownDelegate;
        public OnPointerUpDelegate ePointerUpDelegate;
        
        public int Index=> _index;
        public int MainId => _mainId;
        public int addExpandColumCount => _addExpandColumCount;
        public RectTransform ThisRectTransform => m_ThisRectTransform;
        public bool isExpanded;
        /// <summary>
        /// Holds at most one live tween. It is cleared on completion, on recycle and on destroy.
        /// </summary>
        protected DG.Tweening.Tweener mTweener;
        public Ease TweenEaseFunc = Ease.OutQuad;
        public void SetAddExpandColumCount(int c)
        {
            _addExpandColumCount = c;
        }
        public void SetPointerClickEevent(OnComboMainItemClickDelegate e)
        {
            ePointerClickDelegate = e;
        }
        public void SetPointerUpEevent(OnPointerUpDelegate e)
        {
            ePointerUpDelegate = e;
        }
        
        public void SetPointerDwownEevent(OnPointerDownDelegate e)
        {
            ePointerDownDelegate = e;
        }
        public void OnPointerClick(PointerEventData eventData)
        {
            ePointerClickDelegate?.Invoke(this);
        }
        
        public void OnPointerUp(PointerEventData eventData)
        {
            ePointerUpDelegate?.Invoke(this);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            ePointerDownDelegate?.Invoke(this);
        }

        
        public void SetIndex(int index)
        {
            _index = index;
        }

        public void OnCreate(Transform parent,  Vector3 position, int index)
        {
            gameObject.SetActive(true);
            // With worldPositionStays false the item keeps its local layout, so the position set
            // next is relative to the new parent.
            transform.SetParent(parent, false);
            m_ThisRectTransform.localPosition = position;
            SetIndex(index);
        }

        public void AnchorPosXTween(float x, float duration)
        {
            // Kill(false) stops the previous tween without running its completion, so a new move
            // replaces the old one instead of stacking with it.
            if (mTweener != null)
            {
                mTweener.Kill(false);
            }
            // For example, calling AnchorPosXTween(200, 0.3f) while a Y tween runs stops Y where
            // it is and eases X to 200 over 0.3 seconds.
            mTweener = m_ThisRectTransform.DOAnchorPosX(x, duration).SetEase(TweenEaseFunc).OnComplete(OnTweenComplete);
        }

        public void AnchorPosYTween(float y, float duration)
        {
            if (mTweener != null)
            {
                mTweener.Kill(false);
            }
            mTweener = m_ThisRectTransform.DOAnchorPosY(y, duration ).SetEase(TweenEaseFunc).OnComplete(OnTweenComplete);
        }
        
        private void OnTweenComplete()
        {
            mTweener = null;
        }


        /// <summary>
        /// Kills the tween before deactivating, so a pooled item is not moved while it is inactive.
        /// </summary>
        public void OnRecycle()
        {
            if (mTweener != null)
            {
                mTweener.Kill(false);
            }
            mTweener = null;
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Does the same tween cleanup before the base teardown, so no tween keeps targeting the
        /// destroyed RectTransform.
        /// </summary>
        protected override void OnDestroy()
        {
            if (mTweener != null)
            {
                mTweener.Kill(false);
            }
            mTweener = null;
            base.OnDestroy();
         
        }

      
     
    }
}
