/*
 * Holds a step that resets the point light over duraion and can wait until the reset ends. It
 * mirrors the timing fields of AddDotLightNode but carries no colours or radii.
 */
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 重置点光源节点
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("光源/重置光源[战]", 100)]
    public class ResetDotLightNode : FightBaseNode//继承图基节点类
    {
        /// <summary>
        /// enter accepts many incoming links; exit keeps only its latest one.
        /// </summary>
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.ResetDotLight; } }
        protected override void Init()
        {
            tag = "重置光源[战]";
            base.Init();
        }

        /// <summary>
        /// 持续时间
        /// </summary>
        public float duraion = 1;
        /// <summary>
        /// 等动作结束
        /// </summary>
        public bool waitEnd = true;
    }
}
