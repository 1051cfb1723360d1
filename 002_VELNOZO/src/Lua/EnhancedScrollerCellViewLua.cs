/*
 * Connects one scroller cell to the Lua-driven list that owns it. Taps on the cell's widget and
 * drag gestures become calls to named Lua functions through mParent, and each call carries the
 * cell's data index. OnBeginDrag decides once, from the first motion and the scroll direction,
 * whether the cell keeps the drag or hands it to the parent's scroll rect and scroller. OnDrag and
 * OnEndDrag follow that choice, and OnEndDrag clears it. While either drag flag is set, taps are
 * ignored, so a drag never also fires a touch.
 */
using VELNOZO;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Lua
{
    public class EnhancedScrollerCellViewLua : EnhancedUI.EnhancedScroller.EnhancedScrollerCellView, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        /// <summary>
        /// Widget on the same object, looked up in Awake; taps are registered on it, and it may be
        /// handed to Lua as an argument.
        /// </summary>
        internal VELNOZOWidgetBase mWidget;
        internal EnhancedScrollerLua mParent;
        public string touchEventMethodName;
        public VELNOZOEvent touchEventFlag;
        public bool useDrag = false;
        public bool checkDragInput = false;
        public bool dragEventFlag = false;
        public string onBeginDragEventMethodName;
        public string onDragEventMethodName;
        public string onEndDragEventMethodName;

        /// <summary>
        /// Set in OnBeginDrag: whether this motion counts as the cell's own input, which gates
        /// every Lua drag callback.
        /// </summary>
        private bool isDragInput = true;
        /// <summary>
        /// True while the cell keeps the drag instead of the scroller. Both drag flags are cleared
        /// in OnEndDrag.
        /// </summary>
        private bool isCellDrag = false;
        private bool isScrollDrag = false;

        public override void RefreshCellView()
        {
            // Relies on mParent having been set when the parent list handed out this view; the
            // parent picks which Lua function runs.
            mParent.RefreshCellView(this);
        }

        public virtual void CallCellFunction(string arg)
        {
            if (mParent != null)
            {
                mParent.CallCellFunction(arg,this);    
            }
        }

        protected virtual void Awake()
        {
            mWidget = GetComponent<VELNOZOWidgetBase>();

            // A flag of zero means no touch events were asked for, so nothing is registered and
            // OnTouchEvent never runs for this cell.
            if (touchEventFlag == 0)
            {
                return;   
            }
         
            mWidget.SetTouchEvent(OnTouchEvent, touchEventFlag);
        }

        protected virtual void OnDestroy()
        {
            mParent = null;
        }

        private void OnTouchEvent(VELNOZOEvent evt, int clickCount, VELNOZOWidgetBase widget)
        {
            // Drops the tap while a drag is under way, so a drag is not also reported as a touch.
            if (isCellDrag || isScrollDrag)
            {
                return;   
            }
            
            if (evt == VELNOZOEvent.None)
            {
                return;
            }
            
            if(mParent.PassWidgetAsArgument){
                mParent.Call(touchEventMethodName, evt, clickCount,dataIndex, widget);
            }else{
                mParent.Call(touchEventMethodName, evt, clickCount,dataIndex);
            }
        }

        #region 拖拽
        
        public void OnBeginDrag(PointerEventData eventData)
        {
            // With touch input, delta comes from the single touch; with zero or several touches it
            // stays zero. Without touch support, the mouse axes are used instead.
            Vector2 delta = Vector2.zero;

            if (Input.touchSupported)
            {
                if (Input.touchCount == 1)
                {
                    Touch touchZero = Input.GetTouch(0);
                    delta = touchZero.deltaPosition;
                }
            }
            else
            {
                delta = new Vector2(Input.GetAxis("Mouse X"),Input.GetAxis("Mouse Y"));
            }

            isDragInput = true;

            // With checkDragInput set, the motion stays cell input only when the scroller is
            // horizontal and the motion is more vertical than horizontal. Delta (1,3) keeps it,
            // while (3,1) or a zero delta clears it.
            if (checkDragInput && !(mParent.Scroller.scrollDirection == EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum.Horizontal && Mathf.Abs(delta.x) < Mathf.Abs(delta.y))) 
            {
                isDragInput = false;
            }
            else if (mParent.Scroller.scrollDirection == EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollDirectionEnum.Vertical && Mathf.Abs(delta.x) > Mathf.Abs(delta.y)) 
            {
                isDragInput = false;
            }
            
            // The cell keeps the gesture only when useDrag is set and the input counts; otherwise
            // the begin event is forwarded so the list itself scrolls, and isScrollDrag then
            // blocks taps.
            if (useDrag && isDragInput)
            {
                isCellDrag = true;      
            }else
            {
                mParent.Scroller.ScrollRect.OnBeginDrag(eventData);
                mParent.Scroller.OnBeginDrag(eventData);
                isScrollDrag = true;
            }

            if (dragEventFlag && isDragInput)
            {
                if(mParent.PassWidgetAsArgument){
                    mParent.Call(onBeginDragEventMethodName, dataIndex,eventData.position,mWidget);
                }else{
                    mParent.Call(onBeginDragEventMethodName, dataIndex, eventData.position);
                }
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            // Mirrors OnBeginDrag: the scroll rect and scroller get the end event whenever they
            // were given the drag.
            if (!useDrag || !isCellDrag)
            {
                mParent.Scroller.ScrollRect.OnEndDrag(eventData);   
                mParent.Scroller.OnEndDrag(eventData);
            }

            if (dragEventFlag && isDragInput)
            {
                if(mParent.PassWidgetAsArgument){
                    mParent.Call(onEndDragEventMethodName, dataIndex, eventData.position,mWidget);
                }else{
                    mParent.Call(onEndDragEventMethodName,dataIndex, eventData.position);
                }
            }

            isCellDrag = false;
            isScrollDrag = false;
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!useDrag || !isCellDrag)
            {
                mParent.Scroller.ScrollRect.OnDrag(eventData);     
            }

            // Unlike the begin and end callbacks, the drag callback never receives the widget.
            if (dragEventFlag && isDragInput)
            {
                mParent.Call(onDragEventMethodName,dataIndex, eventData.position);
            }
        }

        #endregion
    }
    
}
