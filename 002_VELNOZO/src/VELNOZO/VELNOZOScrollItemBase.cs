/*
 * Lets a scroll-view cell report clicks, long presses and drags back to its owning
 * VELNOZOScrollViewBase. Init must run first, because the index setter, IsInRect and every drag
 * handler read the stored parent. A press starts a timed coroutine that fires the long-touch
 * callback and sets a flag for the click that follows, so one press reports either a long touch or
 * a click. During a drag the item hands pointer positions to the parent, and when the drag ends
 * the parent is asked to move the item back to its grid slot.
 */
using GameCore;
using Lua;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
namespace VELNOZO
{
    public class VELNOZOScrollItemBase : VELNOZOWidgetBase, CSGUIIPointerClickEvent
    {
        private int m_Index;

        /// <summary>
        /// Setting the index also caches that slot's centre from the parent's grid, so Init must
        /// have run first or the null parent throws.
        /// </summary>
        public int index { get { return m_Index; } set { m_Index = value; rcPos = myParent.IndexToGridPos(value); } }

        public int guid { get; set; }

        public int markId { get; set; }

        protected OnScrollItemTouch_Delegate ePointerLongDelegate;

        public OnScrollItemTouch_Delegate ePointerClickDelegate { get; protected set; }

        // 按住多少秒后触发长按事件。
        public float longTouchTime = 1;

        public int clickSoundId = 100;

        public int longTouchSoundId = 100;

        /// 是否启用长按事件
        private bool useLongTouch = false;

        /// 由于 长按与点击事件冲突，只触发长按事件
        private bool isTiggerLongTouch = false;
        /// <summary>
        /// 父节点中的显示物体中心位置
        /// </summary>
        private Vector3 rcPos;

        private VELNOZOScrollViewBase myParent;

        private RectTransform myRT;

        /// <summary>
        /// World-space gap from the grab point to the item's position, kept so the item does not
        /// jump to centre under the pointer.
        /// </summary>
        private Vector3 dragOffset;

        private TweenerProxy tweener;

        private VELNOZOScrollItemDragEvent dragEvent;
        
		private bool haveAudioMar = false;

		private AudioMixerManager audioManager;

		public void Init(VELNOZOScrollViewBase parent)
        {
            myParent = parent;
            myRT = transform as RectTransform;
			if (AudioMixerManager.Instance != null)
			{
				audioManager = AudioMixerManager.Instance;
				haveAudioMar = true;
			}
		}

		public void AddDragEvent()
        {
            if (dragEvent == null)
            {
                dragEvent = gameObject.AddComponent<VELNOZOScrollItemDragEvent>();
                dragEvent.Init(this);
            }
        }

        public void RemoveDragEvent()
        {
            if (dragEvent != null)
            {
                Destroy(dragEvent);
            }
        }
        /// <summary>
        /// paras: pos 父节点本地坐标
        /// </summary>
        public bool IsInRect(Vector3 pos)
        {
            // 使用中心点
            float half_w = myParent.itemWidth * 0.5f;
            // Edges are inclusive: with itemWidth 100, itemHeight 50 and rcPos (200, -25) the box
            // spans x 150..250 and y -50..0, so (250, 0) counts as inside.
            float half_h = myParent.itemHeight * 0.5f;
            float left = rcPos.x - half_w;
            float bottom = rcPos.y - half_h;
            float right = rcPos.x + half_w;
            float top = rcPos.y + half_h;
            return pos.x >= left && pos.x <= right && pos.y >= bottom && pos.y <= top;
        }

        public TweenerProxy MoveToPos(Vector3 pos, float duration)
        {
            if (duration > 0)
            {
                // Any running tween is killed in both branches so it cannot keep moving the item
                // after a new target is set.
                tweener?.Kill();
                tweener = DOTweenProxyExtensions.DOLocalMove(transform, pos, duration);
                return tweener;
            }
            else
            {
                tweener?.Kill();
                transform.localPosition = pos;
            }
            return null;
        }

        public void SetClickEvent(OnScrollItemTouch_Delegate e)
        {
            ePointerClickDelegate = e;
        }

        public void SetLongTouchEvent(OnScrollItemTouch_Delegate e)
        {
            ePointerLongDelegate = e;
            useLongTouch = e != null;
        }
        private IEnumerator WaitForLongTouch(float time)
        {
            yield return new WaitForSeconds(time);
            ePointerLongDelegate?.Invoke(1, index);
            // The flag is set only after the wait, so a release before longTouchTime stops the
            // coroutine and the later click is reported normally.
            isTiggerLongTouch = true;
            PlaySound(longTouchSoundId);
        }

        #region Unity Event System
        public void OnPointerDown(PointerEventData eventData)
        {
            if (useLongTouch)
                StartCoroutine(WaitForLongTouch(longTouchTime));
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            // The flag is left as is here, because the click event that follows the release must
            // still see it to swallow the click.
            if (useLongTouch)
                StopAllCoroutines();
        }
        public void OnPointerExit(PointerEventData eventData)
        {
            if (useLongTouch)
            {
                StopAllCoroutines();
                isTiggerLongTouch = false;
            }
        }
        public void OnPointerClick(PointerEventData eventData)
        {
            if (useLongTouch)
            {
                // A click after a fired long touch is swallowed once and the flag cleared, so the
                // next short press clicks again.
                if (!isTiggerLongTouch)
                    ePointerClickDelegate?.Invoke(eventData.clickCount, index);
                isTiggerLongTouch = false;
            }
            else
                ePointerClickDelegate?.Invoke(eventData.clickCount, index);
            PlaySound(clickSoundId);
        }

        private void PlaySound(int soundId)
        {
			if (haveAudioMar)
			{
				audioManager.Play(soundId);
			}
        }
        #endregion

        #region Unity Drag Event System

        private Vector3 GetHandlePos(PointerEventData eventData)
        {
            Vector3 result;
            // Projects the screen point onto the plane of the item's own rect through the parent's
            // UI camera, giving a point comparable with transform.position.
            RectTransformUtility.ScreenPointToWorldPointInRectangle(myRT, eventData.position, myParent.uiCamera, out result);
            return result;
        }

        public void SetToDragPos(Vector3 pos)
        {
            transform.position = pos + dragOffset;
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            // Example: an item at (5, 0, 0) grabbed at (4, 1, 0) gives an offset of (1, -1, 0), so
            // when the pointer reaches (6, 1, 0) SetToDragPos puts the item at (7, 0, 0).
            dragOffset = transform.position - GetHandlePos(eventData);
            myParent.BeginDrag();
            myParent.eDragDelegate?.Invoke(1, index);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            // The item is sent toward the slot of its current index over the parent's scrollDelay
            // before the parent is told the drag ended; the drag callback gets 1 at the start and
            // 2 here.
            myParent.MoveGridToIndexPos(index, myParent.scrollDelay);
            myParent.EndDrag();
            myParent.eDragDelegate?.Invoke(2, index);
        }

        public void OnDrag(PointerEventData eventData)
        {
            Vector3 pos = GetHandlePos(eventData);
            myParent.SetDrag(pos, this);
        }
        #endregion
    }
}
