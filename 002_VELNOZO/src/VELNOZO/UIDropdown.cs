/*
 * Extends Unity's Dropdown so click, submit, cancel and item creation each run the base behaviour
 * and then an optional callback set through a setter. When the dropdown list is built, its
 * RectTransform and scroll content are kept and handed to the layout callback at the end of that
 * frame. Both references are cleared when the list is destroyed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace VELNOZO
{
    public class UIDropdown : Dropdown
    {
        protected RectTransform mScrollView;
        protected RectTransform mContent;

        protected UnityAction mOnClickAction;
        protected UnityAction mOnSubmitAction;
        protected UnityAction mOnCancelAction;
        /// <summary>
        /// Receives the list RectTransform and its scroll content once the list exists.
        /// </summary>
        protected UnityAction<RectTransform, RectTransform> mOnLayoutAction;
        protected UnityAction mOnCreateAction;

        public void SetClickAction(UnityAction action) { mOnClickAction = action; }
        public void SetCreateAction(UnityAction action) { mOnCreateAction = action; }
        public void SetLayoutAction(UnityAction<RectTransform, RectTransform> action) { mOnLayoutAction = action; }
        public void SetSubmitAction(UnityAction action) { mOnSubmitAction = action; }
        public void SetCancelAction(UnityAction action) { mOnCancelAction = action; }

        public override void OnCancel(BaseEventData eventData)
        {
            base.OnCancel(eventData);
            if (mOnCancelAction != null)
                mOnCancelAction();
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            base.OnPointerClick(eventData);
            if (mOnClickAction != null)
                mOnClickAction();
        }

        public override void OnSubmit(BaseEventData eventData)
        {
            base.OnSubmit(eventData);
            if (mOnSubmitAction != null)
                mOnSubmitAction();
        }

        protected override void OnCreatedItems()
        {
            base.OnCreatedItems();
            if(mOnCreateAction != null)
                mOnCreateAction();
        }


        protected override GameObject CreateDropdownList(GameObject template)
        {
            // The base creates the list; its ScrollRect provides the content rectangle passed to
            // the layout callback.
            GameObject list = base.CreateDropdownList(template);
            ScrollRect scrollRect = list.GetComponent<ScrollRect>();
            mScrollView = list.GetComponent<RectTransform>();
            mContent = scrollRect.content;
            // Stops every coroutine on this component, including a layout call still pending from
            // an earlier list, before scheduling one for this list.
            StopAllCoroutines();
            StartCoroutine(InvokeLayoutAction());
            return list;
        }

        protected override void DestroyDropdownList(GameObject itemTemplate)
        {
            base.DestroyDropdownList(itemTemplate);
            // Cleared so these fields do not keep pointing at the destroyed list.
            mContent = null;
            mScrollView = null;
        }
        
        public VELNOZOWidgetBase GetItemWidget(int index)
        {
            var item = GetItem(index);
            // Returns null when there is no item at the index or it has no VELNOZOWidgetBase.
            return item?.GetComponent<VELNOZOWidgetBase>();
        }

        protected IEnumerator InvokeLayoutAction()
        {
            // The check runs before the wait, so the callback must already be set when the list is
            // created; the call itself waits for the end of the frame.
            if (mScrollView != null && mContent != null && mOnLayoutAction != null)
            {
                yield return Yielders.EndOfFrame;
                mOnLayoutAction(mScrollView, mContent);
            }
        }
    }
}
