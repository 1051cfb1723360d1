/*
 * Declares four fight-graph node types that only hold values set in the editor. They are a show or
 * hide operation on a target type, a window operation with a name and a parameter string, a flag
 * on a prepare step, and an event type with an attached number. Each has the same single-link
 * enter port and fan-out exit port, which FightBaseNode walks to place the node in a sequence or a
 * parallel branch.
 */
using XNode;
using UnityEngine;
using FightStateReport;
namespace FightState
{
    [System.Serializable]
    [CreateNodeMenu("显示/隐藏阴影", 10)]
    public class ShowShadowNode : FightBaseNode
    {
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;
        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;

        /// <summary>
        /// None of the fields declared in these classes carry FightDataAttribute, so
        /// GenUnitStateConfig takes no values from them.
        /// </summary>
        public TargetTypo targetTypo;
        public OpShadowType opType = OpShadowType.show;
        public bool mustExe = false;
        public override FightNodeTypo NodeTypo => FightNodeTypo.ShowShadow;
        protected override void Init()
        {
            tag = "显示/隐藏阴影";
            base.Init();
        }
    }

    [System.Serializable]
    [CreateNodeMenu("界面/操作界面", 10)]
    public class ShowWindowNode : FightBaseNode
    {
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;
        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;

        public string windowName = "";
        /// <summary>
        /// opType defaults to close, and both strings start empty rather than null.
        /// </summary>
        public OpWindowType opType = OpWindowType.close;
        public string para = "";
        public bool mustExe = false;
        public override FightNodeTypo NodeTypo => FightNodeTypo.ShowWindow;
        protected override void Init()
        {
            tag = "打开界面";
            base.Init();
        }
    }

    [System.Serializable]
    [CreateNodeMenu("技能效果/技能准备", 100)]
    public class SkillPrepareNode : FightBaseNode
    {
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;
        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;

        public bool hideOtherEntity;
        public override FightNodeTypo NodeTypo => FightNodeTypo.SkillPrepare;
        protected override void Init()
        {
            tag = "技能准备";
            base.Init();
        }
    }

    [System.Serializable]
    [CreateNodeMenu("技能效果/技能作用事件", 100)]
    public class SkillSubActionNode : FightBaseNode
    {
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;
        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;

        /// <summary>
        /// Unity stores enum fields as their underlying integer, so reordering the members of
        /// EventTypo changes what saved nodes hold.
        /// </summary>
        public EventTypo eventTypo = EventTypo.ActiveSkillActions;
        public int attachPara;
        public override FightNodeTypo NodeTypo => FightNodeTypo.SkillSubAction;
        protected override void Init()
        {
            tag = "技能作用事件";
            base.Init();
        }
    }

}
