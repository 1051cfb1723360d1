/*
 * Declares enums that classify commands by type, priority, state and tag, and that name command
 * messages.
 */
using UnityEngine;

namespace GameState.Command
{
    #region Enums
    public enum eCommandMessage
    {
        //与Unity的生命周期回调相似,代表与事件系统交互的几个入口
        eInterrupt,             //中断上一个指令
        eStopCast,              //停止释放
        eChargeCast             //蓄力超时
    }

    /// <summary>
    /// Values rise strictly in declaration order from eNone 0 to eDead 8, so any numeric comparison
    /// of priorities ranks eDead highest and eWalk lowest above eNone.
    /// </summary>
    public enum eCommandPriority
    {
        eNone = 0,
        eWalk = 1,
        eMove = 2,
        eCastSkill = 3,
        eAwake = 4,
        eRunningSkill = 5,
        eDisabled = 6,
        eBorn = 7,
        eDead = 8,
    }
    public enum eCommandState
    {
        /// <summary>
        /// eNone is 0, so a default-initialized state reads as not set rather than as failure.
        /// </summary>
        eNone = 0,              //没有设置
        eFail = 1,              //失败
        eRunning = 2,           //执行中
        eSuccess = 3,           //成功
        eInterrupt = 4          //中断
    }

    public enum eCommandTag
    {
        eNone = 0,              //没有设置       
        eChargeSkill = 1,       //蓄力技
        eChannelSkill = 2,      //引导技
        eTurn = 3,              //转弯
        eHitFlow = 4,
        eHitReact = 5,
    }

    public enum eCommandType
    {
        eInvalid = -1,              //无效的指令
        /// <summary>
        /// eNone aliases eInvalid at -1, so a switch cannot list both, and ToString of -1 may give
        /// either name.
        /// </summary>
        eNone = eInvalid,
        eAnyCommand = 0,            //任意类型指令
        eAnyCommandEXT = 1,         //任意类型扩展指令
        eAnyCommandMove = 2,        //任意类型可移动指令
        eTeleportCommand = 3,       //瞬移
        eMoveCommand = 4,           //移动
        eWalkCommand = 5,           //行走
        eWalkNetSyncCommand = 6,    //平滑指令
        eAStarCommand = 7,          //AStar寻路移动
        eCastSkillCommand = 8,      //释放指令
        eCastSkillWithTimeCommand = 9,              //释放指令(可以设置执行时间)
        ePlayerSkillCommand = 10,    //释放玩家指令
        ePlayerSkillWithTimeCommand = 11,    //释放玩家指令(可以设置执行时间)
        ePlayerSkillChannel = 12,    //释放玩家指令
        eBornCommand = 13,
        ePlayerSkillCharged = 14,  //蓄力技指令
        eDeadCommand = 15,
        eJumpCommand = 16,
        eWalkNavMeshCommand = 17,
        eCastTriggeredSkill = 18,
        eHitReactCommand = 19,      //Buff引起的Hit行为
        eAwakeCommand = 20,         //Buff引起的Awake行为
        eFlowReactCommand = 21,     //流程表现的行为
        eCollectCommand = 22,       //采集
        eReliveCommand = 23,
        /// <summary>
        /// eMax takes the implicit value 24, one past eReliveCommand at 23.
        /// </summary>
        eMax
    }

    #endregion
}
