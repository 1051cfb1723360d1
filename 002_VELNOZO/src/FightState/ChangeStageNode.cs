/*
 * Declares a fight-graph node that changes the stage and its state. It holds stage and state IDs,
 * fade-in and fade-out times and a wait flag, and reports ChangeStage as its node kind.
 */
using System;
using UnityEngine;
using XNode;

namespace FightState
{
    [Serializable, Node.CreateNodeMenu("场景/切换场景", 100)]
    public class ChangeStageNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;

        /// <summary>
        /// 场景ID
        /// </summary>
        public int stageID = -1;
        /// <summary>
        /// 场景状态ID
        /// </summary>
        public int stateID = -1;
        /// <summary>
        /// 渐入时间
        /// </summary>
        public float fadeInTime = -1;
        /// <summary>
        /// 渐出时间
        /// </summary>
        public float fadeOutTime = -1;

        /// <summary>
        /// Defaults to true, while the two IDs and both fade times above all start at -1.
        /// </summary>
        public bool wait = true;

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.ChangeStage;
            }
        }

        protected override void Init()
        {
            tag = "设置场景状态";
            base.Init();
        }
    }
}
