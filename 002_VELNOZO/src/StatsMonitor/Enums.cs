/*
 * Byte-backed enums that configure a stats monitor: what part of the UI to invalidate, render
 * mode, visual style, layout detail, activity status and screen alignment; a byte base keeps each
 * stored value to one byte.
 */
#region Using Directives

using UnityEngine;

#endregion

// ReSharper disable once CheckNamespace
namespace StatsMonitor
{
    #region UIInvalidationType

    public enum UIInvalidationType : byte
    {
        /// <summary>
        /// All is 0, so an unset field means every part is invalidated.
        /// </summary>
        All,
        Style,
        Layout
    }

    #endregion

    #region UIRenderMode

    public enum UIRenderMode : byte
    {
        Overlay,
        Camera
    }

    #endregion

    #region StatsMonitorStyle

    public enum StatsMonitorStyle : byte
    {
        Default,
        Plain,
        Opaque,
        Oblique
    }

    #endregion

    #region StatsMonitorLayout

    public enum StatsMonitorLayout : byte
    {
        Minimal,
        StatsOnly,
        Standard,
        Full
    }

    #endregion

    #region StatsMonitorStatus

    public enum StatsMonitorStatus : byte
    {
        Active,
        Inactive,
        Passive
    }

    #endregion

    #region UIAlignment

    /// <summary>
    /// Ordered clockwise from the upper left with no center entry, so UpperLeft is 0 and MiddleLeft
    /// is 7.
    /// </summary>
    public enum UIAlignment : byte
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleRight,
        LowerRight,
        LowerCenter,
        LowerLeft,
        MiddleLeft
    }

    #endregion
}
