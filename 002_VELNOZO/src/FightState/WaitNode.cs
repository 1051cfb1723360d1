/*
 * Graph node holding a delay: a fixed WaitTime plus a Random flag with MinTime and MaxTime bounds.
 */
using System;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;
using GameLogic;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("延时", 100)]
    public class WaitNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.Wait; }
        }

        

        /// <summary>
        /// Override lets only one incoming link stay.
        /// </summary>
        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        public float WaitTime;

        /// <summary>
        /// Random starts false; WaitTime, MinTime and MaxTime have no initializers and start at 0.
        /// </summary>
        public bool Random = false;
        public float MinTime;
        public float MaxTime;

        protected override void Init()
        {
            this.tag = "延时";
            base.Init();
        }

        public void genParerLua()
        {
            
            
        }
    }
}
