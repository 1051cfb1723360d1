/*
 * Declares integer-backed enums for server AI states, kinds of position sync, actor states, and
 * social markers for guild rank, team role and PK mode. Members with explicit numbers keep those
 * values even if others are reordered.
 */
using UnityEngine;
using DG.Tweening;

namespace ConfigData
{
    public enum eServerAIStateType
    {
        asIdle = 0,
        asPratol = 1,
        asAttacked = 2,
        asChase = 3,
        asReturnHome = 4,
        asEntityAppear = 5,
        asInit = 6,
        asFlee = 7,
        asSpawn = 8,
        asTurnRound = 9,
    }

    public enum ePositionSyncType
    {
        eWalk,
        ePosition,
        eKickout
    }

    public enum tagActorState
    {
        asYellowName = 0,		// 显示为黄名
        /// <summary>
        /// Set explicitly to 3, so no member here uses 1 or 2.
        /// </summary>
        asColloectState = 3,			// 表示当前你收集状态
    }

    public enum tagSocialMaskDef
    {
        smGuildCommon = 0,			// 非本家族普通成员
        smGuildJy = 1,			// 本家族军师
        smGuildHufa = 2,			// 本家族护法
        smGuildAssistLeader = 3,			// 本家族副舵主
        smGuildLeader = 4,			// 本家族舵主
        smTeamMember = 5,			// 本队伍队员
        smTeamCaptin = 6,			// 本队伍队长
        smGray = 7,		// pk模式为和平
        smRed = 8,			// pk模式为杀戮
        smGreen = 9,			// pk模式为盟区
    }
}
