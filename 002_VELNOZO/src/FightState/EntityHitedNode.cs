/*
 * Describes a hit-reaction movement step in a fight graph as plain data: a speed, a positional
 * offset and a DOTween ease. Its only logic identifies it as FightNodeTypo.EntityHited.
 */
using DG.Tweening;
using UnityEngine;
using XNode;


namespace FightState
{
    /// <summary>
    /// 移动状态节点
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("移动/受击移动[战]", 10)]
    public class EntityHitedNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.EntityHited; } }
        protected override void Init() {
            tag = "受击移动[战]";
            base.Init();
        }
        public float speed = 1;
        public Vector3 offset = Vector3.zero;

        /// <summary>
        /// Starts as OutBounce, unlike the Linear default of the path and camera eases in this
        /// namespace.
        /// </summary>
        public Ease ease = Ease.OutBounce;
    }
}
