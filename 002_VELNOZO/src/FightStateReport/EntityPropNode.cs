/*
 * Turns unit property nodes in an xNode graph into bracketed text. EntityPropNode holds one
 * attribute code and value. GetPropConfig collects every property node linked to a root's "props"
 * output and then adds hp and max hp pairs. MonsterNode wraps its id and that property list in
 * braces when Show is set.
 */
using XNode;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace FightStateReport
{
    //属性节点
    [System.Serializable, CreateNodeMenu("实体/弟子属性", 30)]
    public class EntityPropNode : ReportBaseNode
    {

        [Input(ShowBackingValue.Unconnected, connectionType = ConnectionType.Override)] public EntityNode enter;

        public entityAttr attrType = entityAttr.hp;
        public int Value;

        /// <summary>
        /// The result looks like "prop":[[a,v],...,[403,hp],[3,maxhp]]. Connections that are not
        /// EntityPropNode are skipped.
        /// </summary>
        public static string GetPropConfig(ReportBaseNode root, int hp, int maxhp) {
            List<NodePort> ports = root.GetOutputPort("props").GetConnections();
            StringBuilder sb = new StringBuilder(); ;
            sb.Append(ReportBaseNode.StrValue("prop")+":[");
            foreach (NodePort nodePort in ports)
            {
                var node = nodePort.node as EntityPropNode;
                if(node != null)
                {
                    sb.Append(node.GenConfig());
                    sb.Append(",");
                }
            }
            // The hp and max hp pairs are always added last, so the list is never empty. Every
            // connected property is followed by a comma, so no comma is left dangling at the end.
            sb.Append(string.Format("[{0},{1}],", 403, hp));
            sb.Append(string.Format("[{0},{1}]", 3, maxhp));
            sb.Append("]");
            return sb.ToString();
        }

        public override string GenConfig()
        {
           // The enum is written as its integer code, followed by the value.
           return string.Format("[{0},{1}]",(int)attrType, Value);
        }
    }

    //怪物节点
    [System.Serializable, CreateNodeMenu("实体/怪物", 30)]
    public class MonsterNode : EntityBaseNode
    {
        public int monsterID;
        public int hp;
        public int max_hp;

        private string GetIDInfo() {
            return string.Format("{0}:{1}", ReportBaseNode.StrValue("id"), monsterID);
        }

        public override string GenConfig()
        {
            // If Show is false, the base class output is returned instead.
            if (Show)
            {
                return "{"+GetIDInfo() + "," + EntityPropNode.GetPropConfig(this, hp, max_hp) + "}";
            }
            else
                return base.GenConfig();
        }
    }

}
