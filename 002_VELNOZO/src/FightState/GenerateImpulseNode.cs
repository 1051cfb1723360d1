/*
 * Holds a directional camera impulse as plain data. Attack, sustain and decay are given directly
 * as times rather than derived from cycles. It reports FightNodeTypo.GenerateImpulse, the same
 * value as GenerateImpulseExNode.
 */
using System;
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 镜头震动
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("镜头/方向性震动[战]", 100)]
    public class GenerateImpulseNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.GenerateImpulse; } }

        protected override void Init()
        {
            tag = "方向性震动[战]";
            base.Init();
        }
        /// <summary>
        /// Left editable here, while the cycle-based node marks its copy ReadOnly.
        /// </summary>
        public eSignalTypo shakeTypo;
        public Vector3 velocity;
        public float frequency =1;
        public bool randomize;
        public float attackTime;
        public float sustainTime;
        public float decayTime;
        public bool stopOnComplete;
    }
}
