// Stand-in for the game's additions to SuperScrollView: the members that name its own widget class
// (the items' widget, the grid's fresh action).
using UnityEngine.Events;
using VELNOZO;

namespace SuperScrollView
{
    public partial class LoopItemBase
    {
        VELNOZOWidgetBase widget;

        // The game's widget on the item.
        public VELNOZOWidgetBase Widget
        {
            get
            {
                if (widget == null)
                {
                    widget = GetComponent<VELNOZOWidgetBase>();
                }
                return widget;
            }
        }
    }

    public partial class LoopGridView
    {
        UnityAction<int, VELNOZOWidgetBase> freshAction;

        public void SetFreshAction(UnityAction<int, VELNOZOWidgetBase> action)
        {
            freshAction = action;
        }

        partial void Fresh(LoopGridViewItem item, ref bool done)
        {
            if (freshAction != null)
            {
                freshAction(item.ItemIndex, item.Widget);
                done = true;
            }
        }
    }
}
