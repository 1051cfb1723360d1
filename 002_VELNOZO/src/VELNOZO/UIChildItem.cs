/*
 * A pooled UI child that UIChildCloneControl places under a UIChildPrivotItem. Init reparents it,
 * sets its size, scale, key and name, and activates it. DoPositionTween slides it to the pivot's
 * origin, and OnRelease deactivates it and forgets the pivot while leaving its transform parent as
 * it is.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Common;

namespace VELNOZO
{
    /// <summary>
    /// 子Item对象(内容)
    /// </summary>
    public class UIChildItem : VELNOZOWidgetBase
    {
        /// <summary>
        /// Reads the pivot assigned by Init, so it is valid only between Init and OnRelease.
        /// </summary>
        public int Index
        {
            get { return mParent.Index; }
        }

        public string DefaultName = "ChildItem";
        public string mKey = "";

        private UIChildPrivotItem mParent;

        private RectTransform mRectTransform;

        public void Init(UIChildPrivotItem parent, Vector3 size, string key, bool resetTrans)
        {
            if (mRectTransform == null)
            {
                mRectTransform = transform.GetComponent<RectTransform>();
            }
            mParent = parent;
            // SetParent keeps the world position, so without resetTrans the item stays where it
            // was on screen and gains a local offset.
            transform.SetParent(parent.transform);
            mRectTransform.sizeDelta = size;
            transform.localScale = Vector3.one;
            if (resetTrans)
            {
                transform.localPosition = Vector3.zero;
            }
            mKey = key;
            name = string.IsNullOrEmpty(key) ? DefaultName : key;
            this.gameObject.SetActive(true);
        }

        /// <summary>
        /// Same as the overload above, with resetTrans always true.
        /// </summary>
        public void Init(UIChildPrivotItem parent, Vector3 size, string key)
        {
            if (mRectTransform == null)
            {
                mRectTransform = transform.GetComponent<RectTransform>();
            }
            mParent = parent;
            transform.SetParent(parent.transform);
            mRectTransform.sizeDelta = size;
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
            mKey = key;
            name = string.IsNullOrEmpty(key) ? DefaultName : key;
            this.gameObject.SetActive(true);
        }

        public void SetParent(UIChildPrivotItem parent)
        {
            transform.SetParent(parent.transform);
        }

        /// <summary>
        /// 开启UIChild控制的对象进行运动
        /// </summary>
        public void DoPositionTween(float duration, Ease ease)
        {
            if (this.transform.localPosition != Vector3.zero)
            {
                // Kill(true) completes the running tween first, so its completion callback snaps
                // the item to zero before the new tween starts.
                if (mTweener != null)
                    mTweener.Kill(true);
                // A duration of zero or less snaps straight to the origin.
                if (duration > 0.0f)
                {
                    mTweener = mRectTransform.DOAnchorPos(Vector3.zero, duration).SetEase(ease).OnComplete(DoTweenComplete);
                }
                else
                {
                    DoTweenComplete();
                }
            }
        }

        private Tweener mTweener;

        private void DoTweenComplete()
        {
            mTweener = null;
            this.transform.localPosition = Vector3.zero;
        }

        public void OnRelease()
        {
            mParent = null;
            this.gameObject.SetActive(false);
        }
    }
}
