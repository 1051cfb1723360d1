/*
 * Holds the data for a fight-graph step that shifts the distance between the two sides: a speed,
 * an offset and a mustExe flag, with no logic of its own.
 */
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 战斗队伍距离偏移
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("移动/战斗双方距离偏移[战]", 10)]
    public class FightTeamPosOffsetNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.FightTeamPosOffset; } }
        protected override void Init()
        {
            tag = "战斗双方距离偏移[战]";
            base.Init();
        }
        public float speed =1;
        /// <summary>
        /// A single float, not a Vector3 as in the other movement nodes.
        /// </summary>
        public float offset;
        public bool mustExe;
    }
}
