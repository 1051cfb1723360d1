/*
 * Entity categories numbered from 1, so 0 matches no member yet is the value of an unset field.
 */
using UnityEngine;

namespace obdeRex
{
    /// <summary>
    /// 实体类型
    /// </summary>
    public enum eEntityType
    {
        TYPE_ROLE = 1,
        TYPE_MONSTER = 2,
        TYPE_SKILL = 3,
        TYPE_DROP = 4,
        TYPE_BULLET = 5,
        TYPE_NPC = 6,
        TYPE_PET = 7,
        TYPE_MOUNT = 8,
        TYPE_SUMMON = 9,
        TYPE_COLLECTABLE = 10,
        TYPE_BUILDING = 11,
        TYPE_TELEPORT = 12,
        TYPE_WEAPON = 13,
        TYPE_OTHER = 14
    }
}
