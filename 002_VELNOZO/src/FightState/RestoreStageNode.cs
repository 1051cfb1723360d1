/*
 * Graph node holding the settings for restoring a stage: a state id, fade-in and fade-out times,
 * and a wait flag.
 */
using System;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("场景/恢复场景【战】", 100)]
    public class RestoreStageNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.RestoreStage; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// The id and both fade times default to -1, and wait defaults to true.
        /// </summary>
        public int stateID = -1;
        public float fadeInTime = -1;
        public float fadeOutTime = -1;
        public bool wait = true;

        protected override void Init()
        {
            // Same tag text as SetStageStateNode, though the two have different menu paths.
            this.tag = "设置场景状态";
            base.Init();
        }
    }
}
