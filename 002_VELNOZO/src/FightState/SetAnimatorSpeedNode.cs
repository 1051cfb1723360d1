/*
 * Graph node holding one value, an animation playback speed, between a single input and many
 * outputs.
 */
using System;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("实体/动画播放速度", 20)]
    public class SetAnimatorSpeedNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.SetAnimatorSpeed; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// Defaults to 1, the same default that RunAnimatorNode gives its speed.
        /// </summary>
        public float speed = 1f;

        protected override void Init()
        {
            this.tag = "动画播放速度";
            base.Init();
        }
        
    }
}
