/*
 * Holds a movement step driven by speed: a MoveToType, a speed, an offset, and the faceTo and
 * mustExe flags. Timing by duration is left to MoveToByTimeNode.
 */
using UnityEngine;
using XNode;


namespace FightState
{

    /// <summary>
    /// 移动状态节点
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("移动/移动指定位置[战]", 10)]
    public class MoveToNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.MoveTo; } }
        protected override void Init()
        {
            tag = "移动指定位置[战]";
            base.Init();
        }
        /// <summary>
        /// Shares MoveToType with the timed variant.
        /// </summary>
        public MoveToType moveToType = MoveToType.To;
        //移动速度
        public float speed = 1;
        //移动位置的偏移
        public Vector3 offset = Vector3.zero;
        /// <summary>
        /// Both flags default to false, and the node gives them no meaning itself.
        /// </summary>
        public bool faceTo;
        public bool mustExe;//强制执行
    }
}
