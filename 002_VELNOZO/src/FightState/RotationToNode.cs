/*
 * Stores a rotation step: a speed, a Vector3 of target angles, and the mustExe flag. The node
 * rotates nothing itself.
 */
using UnityEngine;
using XNode;


namespace FightState
{

    /// <summary>
    /// 旋转
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("移动/旋转", 10)]
    public class RotationToNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.RotationTo; } }
        protected override void Init()
        {
            tag = "旋转";
            base.Init();
        }
        //移动速度
        public float speed = 1;
        //旋转角度
        public Vector3 angle = Vector3.zero;
 
        /// <summary>
        /// Defaults to false here, unlike SetFightMainUINode, where it starts true.
        /// </summary>
        public bool mustExe;//强制执行
    }
}
