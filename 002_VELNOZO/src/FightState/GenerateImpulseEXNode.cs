/*
 * Configures a directional camera impulse whose timing is given in cycles of a frequency.
 * GenUnitStateConfig turns those cycles into times and writes every setting into one
 * brace-delimited string. It reports the same FightNodeTypo as GenerateImpulseNode, so the type id
 * alone does not tell the two apart.
 */
using UnityEngine;
using System;
using System.ComponentModel;
using System.Globalization;
using XNode;

namespace FightState
{
    /// <summary>
    /// 镜头震动
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("镜头/方向性震动频率[战]", 100)]
    public class GenerateImpulseExNode : FightBaseNode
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
        [ReadOnly(true)]
        public eSignalTypo shakeTypo;
        public Vector3 velocity;
        public float frequency = 1;
        public bool randomize;
        public float attackCycle;
        public float sustainCycle;
        public float decayCycle;
        public bool stopOnComplete;

        private float attackTime;
        private float sustainTime;
        private float decayTime;

        public override string GenUnitStateConfig()
        {
            // Each phase length is its cycle count times the period 1/frequency. For example,
            // frequency 4 and attackCycle 2 give attackTime 0.5. This is float division, so a
            // frequency of 0 gives infinity rather than an exception.
            attackTime = 1 / frequency * attackCycle;
            sustainTime = 1 / frequency * sustainCycle;
            decayTime = 1 / frequency * decayCycle;
            // Produces {typo,{shake,velocity,frequency,randomize,attack,sustain,decay,stop}} with
            // invariant-culture numbers, so decimals always use a dot.
            string str = string.Format
            (
                CultureInfo.InvariantCulture
                , "{{{0},{{{1},{2},{3},{4},{5},{6},{7},{8}}}}}"
                , (int)NodeTypo
                , (int)shakeTypo
                ,GenVector3(velocity)
                ,frequency
                ,GenBool(randomize)
                ,attackTime
                ,sustainTime
                ,decayTime
                ,GenBool(stopOnComplete)
            );

            return str;
        }
    }
}
