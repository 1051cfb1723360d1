/*
 * Writes fight report actions as nested square-bracket lists. A skill cast lists its linked skill
 * actions, each action lists its linked targets, and each target lists whatever action nodes hang
 * off it, such as hp changes, dodges, property changes and buffs. One call on SkillActionNode
 * therefore recurses through the whole subtree. Each GenConfig first sets typo to its own kind;
 * the cast entry and the leaf entries write that code first, while action and target entries start
 * with their ID.
 */
using System;
using System.Collections.Generic;
using XNode;
using UnityEngine;
using System.Text;
using FightState;

namespace FightStateReport
{
    public abstract class ReportActionBaseNode : ReportBaseNode
    {
        [Input(connectionType = ConnectionType.Override)]
        public ReportNode enter;
        public int index;
        /// <summary>
        /// typo stays NONE until GenConfig runs and afterwards holds the kind written most
        /// recently; it is hidden because each subclass sets it itself.
        /// </summary>
        [HideInInspector]
        public fightActionType typo = fightActionType.NONE;
    }

    [System.Serializable]
    [CreateNodeMenu("作用/技能/释放技能", 1000)]
    public class SkillActionNode : ReportActionBaseNode
    {
        public EntityPos ID = EntityPos.Left1_1;
        public int skillID;
        public int Level;

        [Output(connectionType = ConnectionType.Multiple)]
        public SkillActionActionNode actions;
        public override string GenConfig()
        {
            typo = fightActionType.CAST_SKILL;
            StringBuilder sb = new StringBuilder();
            // The name must match the actions field, since xNode names ports after their fields;
            // links to nodes of any other type are skipped.
            List<NodePort> nodes = GetOutputPort("actions").GetConnections();
            // Output looks like [kind,ID,skillID,Level,[action...],...] with no trailing comma;
            // enums are written as integers, so reordering their members changes the output.
            sb.Append($"[{(int)typo},{(int)ID},{skillID},{Level}");
            foreach (var port in nodes)
            {
                var sautn = port.node as SkillActionActionNode;
                if (sautn != null)
                {
                    sb.Append(",");
                    sb.Append(sautn.GenConfig());
                }
            }
            sb.Append("]");
            return sb.ToString();
        }
    }

    [System.Serializable]
    [CreateNodeMenu("作用/技能/技能作用", 1001)]
    public class SkillActionActionNode : ReportActionBaseNode
    {
        public int actionID;
        [Output(connectionType = ConnectionType.Multiple)]
        public SkillActionTargetActionNode targets;

        public override string GenConfig()
        {
            typo = fightActionType.CLIENT_SKILL_ACTION;
            StringBuilder sb = new StringBuilder();
            List<NodePort> targetPorts = GetOutputPort("targets").GetConnections();
            // An action entry carries no kind code, only [actionID,target,target...].
            sb.Append($"[{actionID}");
            foreach (NodePort targetPort in targetPorts)
            {
                var sautn = targetPort.node as SkillActionTargetActionNode;
                if (sautn != null)
                {
                    sb.Append(",");
                    sb.Append(sautn.GenConfig());
                }
            }
            sb.Append("]");
            return sb.ToString();
        }
    }

    [System.Serializable]
    [CreateNodeMenu("作用/技能/技能作用目标", 1002)]
    public class SkillActionTargetActionNode : ReportActionBaseNode
    {
        public EntityPos ID = EntityPos.Left1_1;
        [Output(connectionType = ConnectionType.Multiple)]
        public ReportActionBaseNode fightActions;       
        public override string GenConfig()
        {
            typo = fightActionType.CLIENT_SKILL_ACTION_TARGET;
            StringBuilder sb = new StringBuilder();
            List<NodePort> fightActions = GetOutputPort("fightActions").GetConnections();
            sb.Append($"[{(int)ID}");
            foreach (NodePort targetPort in fightActions)
            {
                // Any action node is accepted here, including another skill cast, so the depth of
                // nesting follows the graph.
                var sautn = targetPort.node as ReportActionBaseNode;
                if (sautn != null)
                {
                    sb.Append(",");
                    sb.Append(sautn.GenConfig());
                }
            }
            sb.Append("]");
            return sb.ToString();
        }
    }

    [System.Serializable]
    [CreateNodeMenu("作用/扣血加血", 1030)]
    public class ChangeHpAction : ReportActionBaseNode
    {
        public EntityPos dstID = EntityPos.Left1_1;
        public int DropHP;
        public bool Critical;
        public bool FanShe;
        public int NowHp;
        public EntityPos srcID;
        private int GetDemageType()
        {
            // Critical sets bit 0 and FanShe sets bit 1, so both set gives 3 and neither gives 0.
            int v = 0;
            if (Critical)
            {
                v |= (1 << 0);
            }
            if (FanShe)
            {
                v |= (1 << 1);
            }
            return v;
        }
        public override string GenConfig()
        {
            typo = fightActionType.CHANGE_HP;
            // Fields go out as kind, target, DropHP, flag bits, NowHp and source; for DropHP 120
            // with Critical set and NowHp 80, the middle reads 120,1,80.
            return $"[{(int)typo},{(int)dstID},{DropHP},{GetDemageType()},{NowHp},{(int)srcID}]";
        }
    }

    [System.Serializable]
    [CreateNodeMenu("作用/技能特殊表现", 1031)]
    public class SkillDodgeAction : ReportActionBaseNode
    {
        public EntityPos dstID = EntityPos.Left1_1;
        public eSkillShowType skillShowType;
        public override string GenConfig()
        {
            typo = fightActionType.SKILL_DODGE;
            // Unlike the other leaf actions, the show type comes before the target position here.
            return $"[{(int)typo},{(int)skillShowType},{(int)dstID}]";
        }
    }


    [System.Serializable]
    [CreateNodeMenu("作用/属性改变", 1160)]
    public class ChangePropAction : ReportActionBaseNode
    {
        public EntityPos dstID = EntityPos.Left1_1;
        public entityAttr attrType = entityAttr.gem_power;
        public int value;
        public override string GenConfig()
        {
            typo = fightActionType.CHANGE_PROP;
            // The order is kind, attribute, value and then the target last.
            return $"[{(int)typo},{(int)attrType},{value},{(int)dstID}]";
        }
    }

    [System.Serializable]
    [CreateNodeMenu("作用/添加BUFF", 1040)]
    public class AddBuffAction : ReportActionBaseNode
    {
        public int GUID;
        public int ID;
        public int Level;
        public int Round;
        public int Layer;
        public EntityPos srcID;
        public override string GenConfig()
        {
            typo = fightActionType.ADD_BUFF;
            // The field order is fixed by the reader of this config.
            return $"[{(int)typo},{GUID},{ID},{Level},{Round},{Layer},{(int)srcID}]";
        }
    }

}
