/*
 * Toggles fight effects for a target as plain graph data: an OpFightEffectType operation, a
 * TargetTypo and a mustExe flag, reported as FightNodeTypo.ShowFightEffect.
 */
using XNode;

namespace FightState
{
    /// <summary>
    /// 显示/隐藏战斗特效
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("显示/隐藏战斗特效[战]", 10)]
    public class ShowFightEffectNode : FightBaseNode//继承图基节点类
    {
        /// <summary>
        /// HideInInspector is written fully qualified because this file does not import
        /// UnityEngine.
        /// </summary>
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), UnityEngine.HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), UnityEngine.HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.ShowFightEffect; } }
        protected override void Init()
        {
            tag = "显示/隐藏战斗特效[战]";
            base.Init();
        }
        public OpFightEffectType opType = OpFightEffectType.show;
        public TargetTypo targetTypo;
        public bool mustExe = false;
    }
}
