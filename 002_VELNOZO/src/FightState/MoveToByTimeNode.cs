/*
 * Holds a movement step whose length is fixed by duration rather than speed. Otherwise it carries
 * the same MoveToType, offset, faceTo and mustExe settings as MoveToNode.
 */
using UnityEngine;
using XNode;


namespace FightState
{
    /// <summary>
    /// 移动状态节点
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("移动/指定时间移动位置[战]", 10)]
    public class MoveToByTimeNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        /// <summary>
        /// Reports FightNodeTypo.MoveToByTime, which is what separates it from the speed-based
        /// MoveToNode.
        /// </summary>
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.MoveToByTime; } }
        protected override void Init()
        {
            tag = "指定时间移动位置[战]";
            base.Init();
        }
        public MoveToType moveToType = MoveToType.To;
        /// <summary>
        /// 指定的时间
        /// </summary>
        public float duration = 1;
        /// <summary>
        /// 移动位置的偏移
        /// </summary>
        public Vector3 offset = Vector3.zero;
        public bool faceTo;
        public bool mustExe;//强制执行
    }
}
