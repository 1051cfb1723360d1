/*
 * Grid layout enums: which dimension stays fixed, and from which corner toward which opposite
 * corner items are placed.
 */
using UnityEngine;

namespace SuperScrollView
{
    public enum GridFixedType
    {
        ColumnCountFixed,//固定格子列数
        RowCountFixed,//固定格子行数
    }

    //格子item的摆放样式
    public enum GridItemArrangeType
    {
        TopLeftToBottomRight,
        BottomLeftToTopRight,
        TopRightToBottomLeft,
        BottomRightToTopLeft,
    }
}
