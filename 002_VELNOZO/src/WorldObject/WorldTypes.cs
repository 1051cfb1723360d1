/*
 * World view enums: direction bit flags, callback slots reported to Lua, and loop modes.
 */
using UnityEngine;
using Lua;
using Cinemachine;

namespace WorldObject
{
    public enum WorldAspectEnum
    {
        /// <summary>
        /// Single bits, so directions combine, e.g. LEFT | UP = 9.
        /// </summary>
        LEFT        = 1 << 0,
        RIGHT       = 1 << 1,
        DOWN        = 1 << 2,
        UP          = 1 << 3,
    }

    public enum WorldLuaCallbackEnum
    {
        /// <summary>
        /// Values count up from 0 in order, so inserting a member shifts every later value.
        /// </summary>
        ON_CLICK_UNIT = 0,
        ON_HUD_CREATE,
        ON_HUD_DESTORY,
        ON_SYMBOL_CREATE,
        ON_SYMBOL_DESTORY,
        ON_HUD_FLIP_X,
        ON_MOVE_TIPS_CHANGED,
        ON_OUT_MOVE_RANGE,
        ON_CAMERA_BLOCK_CHANGED,
        ON_CAMERA_ZOOM_MAX,
        ON_CAMERA_ZOOM_MIN,
        ON_CAMERA_SPECAIL_HEIGHT_OVER, //场景相机特效高度超越界限
    }

    /// <summary>
    /// 循环模式
    /// </summary>
    public enum WorldLoopType
    {
        Restart = 1,
        Yoyo = 2,
    }
}
