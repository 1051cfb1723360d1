/*
 * Graph node holding an animation state to play on an entity and the speed to play it at.
 */
using System;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("实体/播放动画", 20)]
    public class RunAnimatorNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.RunAnimator; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// No initializer, so stateID starts at AnimState's zero value; speed starts at 1.
        /// </summary>
        public AnimState stateID;
        public float speed = 1f;

        protected override void Init()
        {
            this.tag = "播放动画";
            base.Init();
        }
        
    }
}
