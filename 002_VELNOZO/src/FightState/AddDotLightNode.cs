using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 添加点光源节点
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("光源/添加点光源[战]", 100)]
    public class AddDotLightNode : FightBaseNode//继承图基节点类
    {
        /// <summary>
        /// Multiple connections are allowed, so several upstream nodes can lead into this one. The
        /// port is hidden in the inspector and drawn only as a graph connection.
        /// </summary>
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        /// <summary>
        /// Override keeps at most one outgoing link, so this node always has a single successor.
        /// </summary>
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        /// <summary>
        /// The runtime identifies this node by this value, so it must stay unique to the
        /// light-adding behaviour.
        /// </summary>
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.AddDotLight; } }
        /// <summary>
        /// The tag is set before base.Init runs, so the base setup already sees this node's label.
        /// </summary>
        protected override void Init()
        {
            tag = "添加点光源[战]";
            base.Init();
        }

        /// <summary>
        /// Chooses which position the light is anchored to; offset below is added to that anchor.
        /// </summary>
        public PosType posType = PosType.Src;
        /// <summary>
        /// 持续时间
        /// </summary>
        public float duraion = 1;

        /// <summary>
        /// 源点半径
        /// </summary>
        public float srcRadius = 1;
        /// <summary>
        /// 目标点半径
        /// </summary>
        public float dstRadius = 1;
        /// <summary>
        /// 源点颜色
        /// </summary>
        public Color srcColor = Color.black;
        /// <summary>
        /// 目标点颜色
        /// </summary>
        public Color dstColor = Color.black;
        /// <summary>
        /// 源点反面颜色
        /// </summary>
        public Color srcBlackColor = Color.black;
        /// <summary>
        /// 目标点反面颜色
        /// </summary>
        public Color dstBlackColor = Color.black;

        /// <summary>
        /// Position offset added to the anchor chosen by posType.
        /// </summary>
        public Vector3 offset;
        /// <summary>
        /// 等动作结束
        /// </summary>
        public bool waitEnd = true;
    }
}
