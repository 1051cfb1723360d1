using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using VELNOZO;

namespace Lua
{
    /// <summary>
    /// A scroller cell that forwards touch gestures on its item widget to the parent window's
    /// script.
    /// </summary>
    public class EnhancedScrollerCellItemBaseViewLua : EnhancedScrollerCellViewLua
    {
        protected override void Awake()
        {
            mWidget = GetComponent<VELNOZOWidgetBase>();
            // With an empty gesture flag no handler is registered, and mWidget is still cached.
            if (touchEventFlag == VELNOZOEvent.None)
            {
                return;
            }
            mWidget.SetTouchEvent(OnTouchEvent, touchEventFlag);
        }

        private void OnTouchEvent(VELNOZOEvent evt, int clickCount, VELNOZOWidgetBase widget)
        {
            // The widget is assumed to be a VELNOZOItemBase. The argument order clickCount,
            // dataIndex, itemId, series, with an optional widget last, must match the script
            // handler.
            VELNOZOItemBase item = (widget as VELNOZOItemBase);
            if (mParent.PassWidgetAsArgument)
            {
                mParent.Call(touchEventMethodName, clickCount, dataIndex, item.itemId, item.series, item);
            }
            else
            {
                mParent.Call(touchEventMethodName, clickCount, dataIndex, item.itemId, item.series);
            }
        }
    }
}
