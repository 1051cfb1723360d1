/*
 * A row view whose cells are item widgets. Awake numbers each cell by position and registers a
 * touch handler on it when a touch method name is set. A touch calls the named Lua function with
 * the event, the click count, 1-based row and cell indices, and the item's itemId and series, plus
 * the item itself when the parent passes widgets.
 */
using UnityEngine;

namespace Lua
{
    public class EnhancedScrollerRowItemBaseViewLua : EnhancedScrollerRowViewLua
    {
        protected override void Awake()
        {
            for (int i = 0; i < Cells.Length; i++)
            {
                var item = Cells[i];
                item.widgetID = i;

                // This replaces the row base's Awake, so registration here depends on the method
                // name rather than on touchEventFlag.
                if (!string.IsNullOrEmpty(touchEventMethodName))
                {
                    item.SetTouchEvent(OnTouchEvent, touchEventFlag);
                }
            }
        }

        private void OnTouchEvent(VELNOZO.VELNOZOEvent evt, int clickCount, VELNOZO.VELNOZOWidgetBase widget)
        {
            // Every cell must be a VELNOZOItemBase, or item is null and the call throws.
            VELNOZO.VELNOZOItemBase item = widget as VELNOZO.VELNOZOItemBase;

            if(mParent.PassWidgetAsArgument){
                mParent.Call(touchEventMethodName, evt, clickCount, dataIndex + 1, item.widgetID + 1, item.itemId,
                item.series, item);   
            }else{
                mParent.Call(touchEventMethodName, evt, clickCount, dataIndex + 1, item.widgetID + 1, item.itemId,
                item.series); 
            }
        }
    }
}
