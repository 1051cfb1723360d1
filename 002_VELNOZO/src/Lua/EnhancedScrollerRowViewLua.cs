/*
 * A row of several widgets shown as one scroller cell. Awake gives each widget its position as
 * widgetID and, unless the touch flag is None, routes its touches to the parent's Lua function
 * with 1-based row and widget indices. It does not run the base Awake, so the row's own mWidget is
 * never looked up.
 */
using VELNOZO;
using UnityEngine;

namespace Lua
{
    public class EnhancedScrollerRowViewLua : EnhancedScrollerCellViewLua
    {
        public VELNOZOWidgetBase[] Cells;

        protected override void Awake()
        {
            for (int i = 0; i < Cells.Length; i++)
            {
                var cell = Cells[i];
                cell.widgetID = i;
                if (touchEventFlag != VELNOZOEvent.None)
                {
                    cell.SetTouchEvent(OnTouchEvent, touchEventFlag);
                }
            }
        }

        private void OnTouchEvent(VELNOZOEvent evt, int clickCount, VELNOZOWidgetBase item)
        {
            if(mParent.PassWidgetAsArgument){
                mParent.Call(touchEventMethodName, evt, clickCount, dataIndex + 1, item.widgetID + 1, item);
            }else{
                mParent.Call(touchEventMethodName, evt, clickCount, dataIndex + 1, item.widgetID + 1);
            }
        }
    }

}
