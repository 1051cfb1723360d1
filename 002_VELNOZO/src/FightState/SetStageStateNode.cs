/*
 * Graph node holding a stage state id to set and a mustExe flag.
 */
using System;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("场景/设置场景状态", 100)]
    public class SetStageStateNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.SetStageState; }
        }

        /// <summary>
        /// A new incoming link replaces the old one.
        /// </summary>
        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        public int nStateID = -1;
        public bool mustExe = true;

        protected override void Init()
        {
            // Same tag text as RestoreStageNode, so the tag alone does not tell the two apart.
            this.tag = "设置场景状态";
            base.Init();
        }
    }
}
