/*
 * Builds a battle report configuration string by walking an xNode graph from a ReportNode.
 * ReportNode.GenConfig writes, in a fixed order, the stage, the attacking and defending teams,
 * reinforcements, the rounds sorted by index, the result type and the result teams. GenTeam has to
 * give each TeamNode its position type from the StageNode before that team generates its output,
 * because the type sets how many slots the team writes. Each node emits its own bracketed
 * fragment, and keys are quoted with StrValue.
 */
using XNode;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace FightStateReport
{
    //所有报告节点的基类
    public abstract class ReportBaseNode : Node
    {
        public string desc;

        public virtual void Init() { }

        public virtual string GenConfig() { return string.Empty; }

        /// <summary>
        /// Only wraps the text in double quotes. Quotes inside str are not escaped.
        /// </summary>
        public static string StrValue(string str) { return "\"" + str + "\""; }

        public string GenVector3(Vector3 vec) {
            // The invariant culture makes decimals use '.', so a comma decimal separator cannot
            // split one component into two.
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", vec.x, vec.y, vec.z);
        }
        private void Test() {
            Debug.Log(GenConfig());
        }
    }

    [System.Serializable, CreateNodeMenu("战报", 0)]
    public class ReportNode : ReportBaseNode
    {
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Override)] public StageNode Stage;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Override)] public TeamNode Attak;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Override)] public TeamNode Defend;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Override)] public YuanJunNode YuanJun;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Multiple)] public RoundNode Rounds;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Override)] public TeamNode AttakResult;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Override)] public TeamNode DefendResult;

        public ResultType ResultTypo = ResultType.Victory;
        /// <summary>
        /// Non-round connections are skipped. If there are no rounds the output is "{}", not an
        /// empty array.
        /// </summary>
        private string GetRound() {
            StringBuilder sb = new StringBuilder();
            List<NodePort> ports = GetOutputPort("Rounds").GetConnections();       
            List<RoundNode> list = new List<RoundNode>();
            foreach (NodePort nodePort in ports)
            {
                var node = nodePort.node as RoundNode;
                if(node != null) {
                    list.Add(node);
                }
            }
            int num = list.Count;
            if (num <= 0) {
                sb.Append("{}");
            }
            else
            {
                sb.Append("[");
                // Rounds are ordered by their index field, not by connection order. Equal indexes
                // keep no guaranteed order.
                list.Sort((RoundNode a, RoundNode b) => { return a.index.CompareTo(b.index); });
                for (int i = 0; i < num;i++) {
                    var rnode = list[i];
                    sb.Append(rnode.GenConfig());
                    if (i != num-1)
                        sb.Append(",");
                }
                sb.Append("]");
            }
            return sb.ToString();
        }

        private Node GetNode(string name) {
            // Only the first connection is read, which fits the Override ports that hold a single
            // link. It returns null when nothing is connected.
            NodePort port = GetOutputPort(name).GetConnection(0);
            if (port != null) {
                return port.node;
            }
            return null;
        }

        private string GenNode(string name) {
            var nodeBase = GetNode(name);
            if (nodeBase != null)
            {
                var node = nodeBase as ReportBaseNode;
                if (node != null)
                {
                    return node.GenConfig();
                }else
                    Debug.LogError(name + "节点类型不正确");
            }
            else
            {
                Debug.LogError("没有设置节点" + name);
            }
            // A missing or wrong node is logged, and an empty fragment still leaves its separating
            // commas in the parent output.
            return string.Empty;
        }

        /// <summary>
        /// If the stage or either team is missing, or the wrong type, this returns an empty string
        /// and logs nothing.
        /// </summary>
        public string GenTeam(string left, string right) {
            StringBuilder sb = new StringBuilder();
            var stageNb = GetNode("Stage");
            if (stageNb != null) {
                var stage = stageNb as StageNode;
                if (stage != null) {
                    var left_team = GetNode(left);
                    var right_team = GetNode(right);
                    TeamNode attactTeam = null;
                    TeamNode defendTeam = null;
                    if (left_team != null)
                        attactTeam = left_team as TeamNode;
                    if (right_team != null)
                        defendTeam = right_team as TeamNode;

                    if (attactTeam != null && defendTeam != null)
                    {
                        // The position types must be set before the GenNode calls, because
                        // TeamNode.GenConfig sizes its slot array from them.
                        attactTeam.SetPosType(stage.AttackPosType);
                        defendTeam.SetPosType(stage.DefendPosType);
                        sb.Append(GenNode(left));
                        sb.Append(",");
                        sb.Append(GenNode(right));
                    }
                    
                }
            }


            return sb.ToString();
        }

        /// <summary>
        /// The output has the shape
        /// [stage,attack,defend,reinforcements,rounds,result,attackResult,defendResult]. The
        /// GenTeam fragments each hold two comma-joined team arrays.
        /// </summary>
        public override string GenConfig()
        {
            var sb = new StringBuilder();
            sb.Append("[");
            //阶段
            sb.Append(GenNode("Stage"));
            sb.Append(",");
            //阵容
            sb.Append(GenTeam("Attak", "Defend"));
            sb.Append(",");
            //援军
            sb.Append(GenNode("YuanJun"));
            sb.Append(",");
            //回合
            sb.Append(GetRound());
            sb.Append(",");
            //战斗结果类型
            sb.Append(string.Format("{0},",(int)ResultTypo));

            sb.Append(GenTeam("AttakResult", "DefendResult"));

            sb.Append("]");
            return sb.ToString();
        }
    }

    //舞台节点，包括阶段, 战斗坐标，回合数，BG，援军位置等
    [System.Serializable, CreateNodeMenu("舞台信息", 10)]
    public class StageNode : ReportBaseNode {

        [Input(ShowBackingValue.Unconnected, connectionType = ConnectionType.Override)] public ReportNode enter;

        public StagePosType AttackPosType;
        public StagePosType DefendPosType;
        public int MaxRound = 20;
        public int MapID;
        public int leftZhenFaId;
        public int rightZhenFaId;
        public bool showStartEffect = true;
        public Vector3 leftPosOffset = Vector3.zero;
        public Vector3 rightPosOffset = Vector3.zero;
        public string leftEnterBT = string.Empty;
        public string rightEnterBT = string.Empty;
        public float enterBTTime;

        /// <summary>
        /// Returns the number of team slots: 5 for PVE, 3 for PVP1 or PVP2, and 1 for any other
        /// type.
        /// </summary>
        public static int GetNun(StagePosType typo) {
            switch (typo) {
                case StagePosType.PVE:
                    return 5;
                case StagePosType.PVP1:
                case StagePosType.PVP2:
                    return 3;
                default:
                    return 1;
            }
        }

        public override string GenConfig() {
            // Example: showStartEffect true with zero offsets writes [true,[0,0,0],[0,0,0],...].
            // The boolean is lowercased, and the enter strings are quoted without escaping.
            return string.Format(CultureInfo.InvariantCulture, "[{0},{1},{2},{3},{4},{5},0,0,[{6},[{7}],[{8}],{9},{10},{11}]]",(int)AttackPosType,
                (int)DefendPosType, MapID, MaxRound, leftZhenFaId, rightZhenFaId,showStartEffect.ToString().ToLower(),
                GenVector3(leftPosOffset), GenVector3(rightPosOffset), enterBTTime, StrValue(leftEnterBT), StrValue(rightEnterBT));
        }
    }

    //队伍节点
    [System.Serializable, CreateNodeMenu("队伍", 20)]
    public class TeamNode : ReportBaseNode
    {
        [Input(ShowBackingValue.Unconnected, connectionType = ConnectionType.Override)] public ReportNode enter;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Multiple)] public EntityBaseNode entites;

        /// <summary>
        /// This defaults to the enum's zero value until GenTeam calls SetPosType.
        /// </summary>
        private StagePosType posType;

        public void SetPosType(StagePosType typo) { posType = typo; }

        public override string GenConfig()
        {
            var ports = GetOutputPort("entites").GetConnections();
            var count = StageNode.GetNun(posType);
            EntityBaseNode[] arr = new EntityBaseNode[count];
            StringBuilder sb = new StringBuilder();
            foreach (var port in ports)
            {
                var entite = port.node as EntityBaseNode;
                if(entite != null)
                {
                    // IDs above 5 are shifted down by 5, so IDs 1–5 and 6–10 map to the same
                    // slots. For example, ID 7 becomes 2 and goes in index 1. A later connection
                    // in the same slot replaces an earlier one.
                    int id = (int)entite.ID;
                    if (id > 5)
                        id -= 5;
                    var index = id - 1;
                    // An entity whose slot falls outside the current slot count is logged and left
                    // out.
                    if (index < count && index >= 0)
                    {
                        arr[index] = entite;
                    }
                    else Debug.LogError("阵型和实体数量不匹配");
                }
            }
            sb.Append("[");
            for (int i = 0; i < count; i++)
            {
                var e = arr[i];
                if (e != null)
                {
                    sb.Append(e.GenConfig());
                }
                else
                    sb.Append("{"+StrValue("id") + ":-1}");
                if(i != count - 1)
                    sb.Append(",");
            }
            sb.Append("]");
            return sb.ToString();
        }
    }

    //援军
    [System.Serializable, CreateNodeMenu("援军", 50)]
    public class YuanJunNode : ReportBaseNode
    {
        [Input(ShowBackingValue.Unconnected, connectionType = ConnectionType.Override)] public ReportNode enter;

        public int AttackNun;
        public int DefendNun;

        public override string GenConfig()
        {
            // Writes the attacking and defending reinforcement counts as a two-element array.
            return string.Format("[{0},{1}]", AttackNun, DefendNun);
        }
    }

    //回合节点
    [System.Serializable, CreateNodeMenu("回合", 40)]
    public class RoundNode : ReportBaseNode
    {
        public int index;

        [Input(ShowBackingValue.Unconnected, connectionType = ConnectionType.Override)] public ReportNode enter;

        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Multiple)] public ReportActionBaseNode beiDong;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Multiple)] public ReportActionBaseNode Skill;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Multiple)] public ReportActionBaseNode Buff;
        [Output(ShowBackingValue.Never, connectionType = ConnectionType.Multiple)] public ReportActionBaseNode YuanJun;

        /// <summary>
        /// Works like ReportNode.GetRound on one named output: actions are sorted by index, and an
        /// empty output gives "{}".
        /// </summary>
        private string GetActionConfig(string outputName)
        {
            List<NodePort> ports = GetOutputPort(outputName).GetConnections();
            StringBuilder sb = new StringBuilder();
            List<ReportActionBaseNode> list = new List<ReportActionBaseNode>();
            foreach (NodePort nodePort in ports)
            {
                var node = nodePort.node as ReportActionBaseNode;
                if (node != null)
                {
                    list.Add(node);
                }
            }
            int num = list.Count;
            if (num <= 0)
            {
                sb.Append("{}");
            }
            else
            {
                sb.Append("[");
                list.Sort((ReportActionBaseNode a, ReportActionBaseNode b) => { return a.index.CompareTo(b.index); });
                for (int i = 0; i < num; i++)
                {
                    var rnode = list[i];
                    sb.Append(rnode.GenConfig());
                    if (i != num - 1)
                        sb.Append(",");
                }
                sb.Append("]");
            }
            return sb.ToString();
        }


        /// <summary>
        /// Writes four action lists in a fixed order: passive, skill, buff and reinforcement.
        /// Readers depend on their position, so the order must not change.
        /// </summary>
        public override string GenConfig() {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            sb.Append(GetActionConfig("beiDong"));
            sb.Append(",");
            sb.Append(GetActionConfig("Skill"));
            sb.Append(",");
            sb.Append(GetActionConfig("Buff"));
            sb.Append(",");
            sb.Append(GetActionConfig("YuanJun"));
            sb.Append("]");
            return sb.ToString();
        }
    }

}
