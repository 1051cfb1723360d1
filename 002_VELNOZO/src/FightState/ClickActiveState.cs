/*
 * Declares four fight-graph node types that only hold values set in the editor. Two carry one
 * effect ID, with an offset and a scale, and report that ID through GetEffectList. The other two
 * carry an operation type, a must-execute flag and timing or strength values. Each has a hidden
 * enter input that takes one link and an exit output that fans out, which is the shape
 * FightBaseNode walks when it writes the state tree.
 */
using System.Collections.Generic;
using XNode;
using UnityEngine;
using FightStateReport;


namespace FightState
{
    [System.Serializable]
    [CreateNodeMenu("特效/旋转朝向特效[战]", 100)]
    public class TargetToEffectNode : FightBaseNode
    {
        /// <summary>
        /// Override lets only one incoming link attach, and a new connection replaces the old one.
        /// </summary>
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;
        /// <summary>
        /// The port must stay named exit, because FightBaseNode looks it up by that name to find
        /// the following nodes; several links here turn the node into a parallel fork.
        /// </summary>
        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;
        public int EffectID;
        public Vector3 Offset = Vector3.zero;
        public Vector3 Scale = Vector3.one;

        public override FightNodeTypo NodeTypo => FightNodeTypo.TargetToEffect;

        protected override void Init()
        {
            // Init sets the tag every time it runs, overwriting any value entered in the
            // inspector.
            tag = "旋转朝向特效[战]";
            base.Init();
        }
        public override List<int> GetEffectList()
        {
            // Returns exactly one entry, EffectID as it stands, which the sequence and parallel
            // writers merge into their effect sets when asked to.
            List<int> ss = new List<int>();
            ss.Add(EffectID);
            return ss;
        }
    }

    [System.Serializable]
    [CreateNodeMenu("显示/镜头后处理效果[战]", 10)]
    public class ShowScreenEffectNode : FightBaseNode
    {
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;
        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;

        /// <summary>
        /// None of the fields declared here carry FightDataAttribute, so GenUnitStateConfig takes
        /// no values from them.
        /// </summary>
        public OpFightEffectType opType = OpFightEffectType.show;   
        public bool mustExe = false;
        public float speed = 1f;
        public float fre = 12f;
        public float am = 0.01f;
        public override FightNodeTypo NodeTypo => FightNodeTypo.ShowScreenEffect;
        protected override void Init()
        {
            tag = "显示/镜头后处理效果[战]";
            base.Init();
        }
    }

    [System.Serializable]
    [CreateNodeMenu("显示/反色效果[战]", 10)]
    public class ShowScreenNegativeNode : FightBaseNode
    {
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;
        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;

        public OpFightEffectType opType = OpFightEffectType.show;  
        public bool mustExe = false;
        public float fadeTime = 0.25f;
        public float Amount = 1f;
        public override FightNodeTypo NodeTypo => FightNodeTypo.ShowScreenNegative;
        protected override void Init()
        {
            tag = "显示/反色效果[战]";
            base.Init();
        }
    }

    [System.Serializable]
    [CreateNodeMenu("特效/镜头特效[战]", 100)]
    public class UIEffectNode : FightBaseNode
    {
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;
        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;
        public int EffectID;
        public Vector3 Offset = Vector3.zero;
        public Vector3 Scale = Vector3.one;

        public bool RemoveOnComplete = true;
        public float DelayTime;
        public override FightNodeTypo NodeTypo => FightNodeTypo.UIEffect;

        protected override void Init()
        {
            tag = "镜头特效[战]";
            base.Init();
        }
        public override List<int> GetEffectList()
        {
            // Uses the same single-entry list as TargetToEffectNode, so both effect nodes feed
            // their ID into the collected resource sets.
            List<int> ss = new List<int>();
            ss.Add(EffectID);
            return ss;
        }
    }
}
