/*
 * Stores one AnimState value for a fight-graph step that plays an action on a scene-effect object.
 * The node reports FightNodeTypo.FightPlaySceneEffectObjAnim and has no behaviour of its own.
 */
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 播放场景特效实体动作
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("实体/场景特效实体播放动作(战)", 10)]
    public class FightPlaySceneEffectObjAnimNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.FightPlaySceneEffectObjAnim; } }
        protected override void Init()
        {
            tag = "场景特效实体播放动作(战)";
            base.Init();
        }
        //动作枚举
        public AnimState stateID;
    }
}
