/*
 * A cell variant that reports a pointer click on itself to Lua by running the parent list's
 * CellCall function. Its Awake only looks up the widget and registers no touch events, so taps
 * reach Lua only through the click handler.
 */
using UnityEngine.EventSystems;

namespace Lua
{
    public class EnhancedScrollerClickCellViewLua : EnhancedScrollerCellViewLua, IPointerClickHandler
    {
        public override void CallCellFunction(string arg)
        {
            base.CallCellFunction(arg);
        }

        protected override void Awake()
        {
            mWidget = GetComponent<VELNOZO.VELNOZOWidgetBase>();
        }

        protected override void OnDestroy()
        {
            mParent = null;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            CallCellFunction("CellCall");
        }
    }   
}
