/*
 * Declares the show and hide states of the fight HUD and a graph node that picks one. mustExe
 * defaults to true, so unless it is changed this step is marked for forced execution.
 */
using UnityEngine;
using XNode;


namespace FightState
{
    /// <summary>
    /// 战斗界面状态
    /// </summary>
    public enum FightHUDState
    {
        /// <summary>
        /// 显示战斗界面
        /// </summary>
        show = 0,
        /// <summary>
        /// 隐藏战斗界面
        /// </summary>
        hide = 1,
    }

    /// <summary>
    /// 设置战斗界面
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("界面/战斗界面[战]", 100)]
    public class SetFightMainUINode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.SetFightMainUI; } }
        protected override void Init()
        {
            tag = "HUD状态[战]";
            base.Init();
        }
        /// <summary>
        /// FightHUDState values are explicit, show 0 and hide 1, so a zero-initialised value means
        /// show.
        /// </summary>
        public FightHUDState StateType = FightHUDState.show;
        public bool mustExe = true;
    }
}
