/*
 * Graph node naming an entity and a behavior tree to run on it, with a flag for whether to wait.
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
    [CreateNodeMenu("实体/运行行为树", 10)]
    public class RunBehaviorTreeNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.RunBehaviorTree; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// Both names start as empty strings rather than null, and wait starts true.
        /// </summary>
        public string entName = string.Empty;
        public string btName = string.Empty;
        public bool wait = true;

        protected override void Init()
        {
            this.tag = "运行行为树";
            base.Init();
        }
    }
}
