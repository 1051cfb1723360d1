/*
 * Collider event phases: enter 0, stay 1, exit 2.
 */
using UnityEngine;
using Lua;

namespace obdeRex
{
    /// <summary>
    /// 实体碰撞类型
    /// </summary>
    public enum eEntityColliderType
    {
        TYPE_TRIGGER_ENTER = 0,
        TYPE_TRIGGER_STAY = 1,
        TYPE_TRIGGER_EXIT = 2
    }
}
