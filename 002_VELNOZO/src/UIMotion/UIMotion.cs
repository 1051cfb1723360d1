/*
 * UI transition enums: which layout property a transition animates, which frame phase drives it,
 * whether enabling forces an update, and tween kinds.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace UIMotion
{
    public enum TransitionType
    {
        None,//无动画
        GridLayoutGroupCellSize,//GridLayout CellSize动画
        VerticalLayoutGroupSpace,//VerticalLayoutGroup Space动画
        ChildrenFader,//子节点动画
        HorizontalLayoutGroupSpace, //HorizontalLayoutGroup Space动画

    }
    public enum UpdateTiming
    {
        FromConfig,
        Update,
        LateUpdate,
        /// <summary>
        /// Alias of FromConfig, both value 0.
        /// </summary>
        Default = FromConfig,
    }
    public enum ForceUpdateOnEnableMode
    {
        No,
        Yes,
    }

    /// <summary>
    /// Tween动画用的类型
    /// </summary>
    [Flags]
    public enum eTweenType
    {
        /// <summary>
        /// Each kind is its own bit so kinds combine, e.g. eFade | eMove = 9; StringValue gives
        /// each a text name equal to its identifier.
        /// </summary>
        [StringValue("eNone")]          eNone = 0,
        [StringValue("eFade")]          eFade = 1 << 0,
        [StringValue("eScale")]         eScale = 1 << 1,
        [StringValue("eFadeGroup")]     eFadeGroup = 1 << 2,
        [StringValue("eMove")]          eMove = 1 << 3,
        [StringValue("eSize")]          eSize = 1 << 4,
        [StringValue("eRotate")]        eRotate = 1 << 5,
    }
}
