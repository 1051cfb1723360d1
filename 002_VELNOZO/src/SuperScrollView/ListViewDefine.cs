/*
 * List view enums: stages of snapping to a target, item corners, and the direction items are laid
 * out.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public enum SnapStatus
    {
        NoTargetSet=0,
        TargetHasSet,
        SnapMoving,
        SnapMoveFinish,
    }

    public enum ItemCornerEnum
    {
        /// <summary>
        /// Corners run clockwise from the lower left, numbered 0 to 3.
        /// </summary>
        LeftBottom = 0,
        LeftTop,
        RightTop,
        RightBottom,
    }

    public enum ListItemArrangeType
    {
        TopToBottom,
        BottomToTop,
        LeftToRight,
        RightToLeft,
    }
}
