/*
 * Walks an xNode graph of fight nodes along their exit ports and writes everything reachable as
 * nested brace-delimited text. GenStateConfig picks the shape from how many links leave a node's
 * exit: none gives a single unit entry, one gives a sequence collected by GetSequenceNodes, and
 * several give a parallel block whose branches recurse back into GenStateConfig.
 * GenUnitStateConfig writes each node's own entry by reflecting over members tagged with
 * FightDataAttribute. Subclasses supply effect and sound IDs, which the sequence and parallel
 * writers can append as deduplicated lists.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using XNode;
using UnityEngine;
namespace FightState
{
    [XNode.Node.NodeWidth(256)]
    public abstract class FightBaseNode : Node
    {   
        public string tag;
        public string desc;
        //本节点的类型
        public virtual FightNodeTypo NodeTypo => FightNodeTypo.None;

        protected override void Init()
        {
            base.Init();
        }
        /// <summary>
        /// Ports pass no values and links only express execution order, so every port read yields
        /// null.
        /// </summary>
        public override object GetValue(NodePort port)
        {
            return null;
        }

        /// <summary>
        /// 获取并行的所有子节点
        /// </summary>
        public List<FightBaseNode> GetNextParalleNodes()
        {
            // Requires an output port named exit; the result holds every linked node and is empty
            // when nothing is linked.
            List<NodePort> ports = GetOutputPort("exit").GetConnections();
            List<FightBaseNode> nodes = new List<FightBaseNode>();
            foreach (NodePort port in ports)
            {
                if (port.node != null)
                {
                    nodes.Add(port.node as FightBaseNode);
                }
            }
            return nodes;
        }

        /// <summary>
        /// 获取顺序执行的节点队列(不包含本节点)
        /// </summary>
        public List<FightBaseNode> GetSequenceNodes()
        {
            // Follows single exit links away from this node. For example, A to B to C, where C
            // forks to D and E, gives [B, C]: the fork node is kept but its branches are not, and
            // GenSequenceStateConfig expands them later.
            List<FightBaseNode> temp = new List<FightBaseNode>();
            Node node = this;
            do
            {
                if (node == null) break;
                NodePort port = node.GetOutputPort("exit");
                // A missing port or a port with no link ends the chain at the node added last.
                if (port == null || port.ConnectionCount == 0) break;
                FightBaseNode nextNode = port.Connection.node as FightBaseNode;
                //大于1条线表明是并行，直接结束
                if (port.ConnectionCount != 1) break;
                temp.Add(nextNode);
                node = nextNode;
                // Stops after 201 collected nodes, which also keeps a loop of single links from
                // running forever.
                if (temp.Count > 200)
                {
                    Debug.LogError("节点数太多");
                    break;
                }
            } while (true);
            return temp;
        }

        //获取资源列表，特效/音效之类的
        public virtual List<int> GetEffectList()
        {
            return new List<int>();
        }
        public virtual List<int> GetSoundList()
        {
            return new List<int>();
        }

        //生成从此节点开始的状态树
        public string GenStateConfig()
        {
            // The number of exit links chooses the form; because false is passed for addListFlag,
            // output started here never carries effect or sound lists.
            List<FightBaseNode> stas = GetNextParalleNodes();
            int count = stas.Count;
            switch (count)
            {
                case 0:
                    return GenUnitStateConfig();
                case 1:
                    List<FightBaseNode> nodes = GetSequenceNodes();
                    return GenSequenceStateConfig(nodes, false);
                default:            
                    return GenParalleStateConfig(stas, false);
            }
        }

        /// <summary>
        /// Writes this node's unit entry and then one entry per listed node inside a block tagged
        /// STEP_TYPE.UNIT; without lists, [b, c] gives {U,{self,b,c,}}, where U is that tag as an
        /// integer and each entry keeps a trailing comma.
        /// </summary>
        public virtual string GenSequenceStateConfig(List<FightBaseNode> nodes, bool addListFlag = false)
        {
            if (nodes.Count == 0)
            {
                return GenUnitStateConfig();
            }
            HashSet<int> effectSet = new HashSet<int>();
            HashSet<int> soundSet = new HashSet<int>();
            StringBuilder sb = new StringBuilder();
            sb.Append($"{{{(int)STEP_TYPE.UNIT}"); 
            sb.Append($",{{");      
            //unit的数据
            sb.Append(GenUnitStateConfig());    
            sb.Append(",");
            foreach (var child in nodes)
            {
                List<FightBaseNode> ss = child.GetNextParalleNodes();
                
                // A node with at most one exit link is written as a plain unit, because its
                // successor is already the next list element; a fork is written as a parallel
                // block that carries its own branches.
                if (ss.Count <= 1)
                {
                    sb.Append(child.GenUnitStateConfig());
                }
                else
                {
                    sb.Append(child.GenParalleStateConfig(ss, false));
                }
                sb.Append(",");
                
                // IDs come from the listed nodes or, for a fork, from its direct branches, and
                // never from this starting node; the HashSets drop repeated IDs.
                if (addListFlag)
                {
                    if (ss.Count <= 1)
                    {
                        List<int> effectList = child.GetEffectList();
                        effectSet.UnionWith(effectList);
                        List<int> soundList = child.GetSoundList();
                        soundSet.UnionWith(soundList);
                    }
                    else
                    {
                        foreach (var child2 in ss)
                        {
                            List<int> effectList = child2.GetEffectList();
                            effectSet.UnionWith(effectList);
                            List<int> soundList = child2.GetSoundList();
                            soundSet.UnionWith(soundList);
                        }
                    }
                }
            }
            // With lists, the inner list closes first and effectList= and soundList= sit beside
            // it, as in {U,{self,b,},effectList={4,9,}}; a key is left out when its set is empty.
            if (addListFlag)
            {
                sb.Append("}");
                if (effectSet.Count > 0)
                {
                    sb.Append(",effectList=");
                    sb.Append("{");
                    foreach (var s in effectSet)
                    {
                        sb.Append(s);
                        sb.Append(",");
                    }
                    sb.Append("}");
                }
                if (soundSet.Count > 0)
                {
                    sb.Append(",soundList=");
                    sb.Append("{");
                    foreach (var s in soundSet)
                    {
                        sb.Append(s);
                        sb.Append(",");
                    }
                    sb.Append("}");
                }
                sb.Append("}");
            }
            else
            {
                sb.Append("}}");
            }
            return sb.ToString();
        }

        //到并行的分支的状态树
        public virtual string GenParalleStateConfig(List<FightBaseNode> nodes, bool addListFlag = false)
        {
            StringBuilder sb = new StringBuilder();
            HashSet<int> effectSet = new HashSet<int>();
            HashSet<int> soundSet = new HashSet<int>();
            sb.Append($"{{{(int)STEP_TYPE.UNIT},{{{GenUnitStateConfig()},{{{(int)STEP_TYPE.PARALLEL},{{");
            foreach (FightBaseNode child in nodes)
            {
                sb.Append(child.GenStateConfig());
                sb.Append(",");
                // Only the direct branches' IDs are gathered; nodes deeper inside a branch add
                // nothing to these sets.
                List<int> effectList = child.GetEffectList();
                List<int> soundList = child.GetSoundList();
                if (addListFlag)
                {
                    effectSet.UnionWith(effectList);
                    soundSet.UnionWith(soundList);
                }
            }
            if (addListFlag)
            {
                if (effectSet.Count > 0)
                {
                    // Three braces close the branch list, the PARALLEL block and the unit body
                    // before the lists are written, and the final brace closes the outer block,
                    // matching the four braces opened at the start.
                    sb.Append("}}},effectList=");
                    sb.Append("{");
                    foreach (var s in effectSet)
                    {
                        sb.Append(s);
                        sb.Append(",");
                    }
                    sb.Append("}");
                }
                else
                {
                    sb.Append("}}}");
                }
                if (soundSet.Count > 0)
                {
                    sb.Append(",soundList=");
                    sb.Append("{");
                    foreach (var s in soundSet)
                    {
                        sb.Append(s);
                        sb.Append(",");
                    }
                    sb.Append("}");
                }
                sb.Append("}");
            }
            else
            {
                sb.Append("}}}}");
            }
            return sb.ToString();
        }

        //生成一个节点的具体数据列表
        public virtual string GenUnitStateConfig()
        {
            // Produces {T,{a,b}}, where T is NodeTypo as an integer and a, b are the formatted
            // values of tagged public fields and then properties, ordered by the attribute's
            // order; a node with no tagged members gives {T,{}}.
            var sb = new StringBuilder();
            List<FightDataAttribute> datas = new List<FightDataAttribute>();
            var type = this.GetType();
            foreach (FieldInfo field in type.GetFields())
            {
                var att = field.GetCustomAttribute(typeof(FightDataAttribute)) as FightDataAttribute;
                if (att != null)
                {
                    // The member's current value is stored on the attribute object, and that
                    // object's GetValue formats it below.
                    att.value = field.GetValue(this);
                    datas.Add(att);
                }
            }
            foreach (PropertyInfo field in type.GetProperties())
            {
                var att = field.GetCustomAttribute(typeof(FightDataAttribute)) as FightDataAttribute;
                if (att != null)
                {
                    att.value = field.GetValue(this);
                    datas.Add(att);
                }
            }
            // List.Sort is not stable, so members that share an order value have no fixed position
            // relative to each other.
            datas.Sort((FightDataAttribute a, FightDataAttribute b) => { return a.order.CompareTo(b.order); });
            for (int i = 0; i < datas.Count; i++)
            {
                sb.Append(datas[i].GetValue());
                if (datas.Count > i + 1)
                {
                    sb.Append(",");
                }
            }
            return $"{{{(int)NodeTypo},{{{sb.ToString()}}}}}";
        }

        public string GenBool(bool b)
        {
            return b.ToString().ToLower() ?? "";
        }
        public string GenString(string str)
        {
            if (str == null)
            {
                str = string.Empty;
            }
            return "\"" + str + "\"";
        }
        public string GenVector3(Vector3 vec)
        {
            // Invariant formatting keeps a dot as the decimal separator under any locale, so (1.5,
            // 0, 2) becomes 1.5,0,2.
            return FormattableString.Invariant($"{vec.x},{vec.y},{vec.z}");
        }
        public string GenColor4(Color col)
        {
            return $"{col.r},{col.g},{col.b},{col.a}";
        }
        public string GenList<T>(List<T> lst)
        {
            // Each element is written through ToString, with commas between elements and none at
            // the end; an empty list gives {}.
            StringBuilder sb = new StringBuilder();
            var len = lst.Count;
            sb.Append("{");
            for (int i = 0; i < len; i++)
            {
                sb.Append(lst[i]);
                if (lst.Count > i + 1)
                {
                    sb.Append(",");
                }
            }

            sb.Append("}");
            return sb.ToString();
        }
    }
}
