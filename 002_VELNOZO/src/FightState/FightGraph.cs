/*
 * Supplies editor-only attributes that describe fight data fields, plus a graph asset that exports
 * itself as Lua configuration. FightDataAttribute turns a field value into Lua literal text,
 * reports how many slots the value takes and builds the Lua expression that reads it back.
 * EnumDescAttribute looks up descriptions by member name. FightGraph finds its Entry node, hands
 * the export to it and prefixes the graph name as the table key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// fight里做标识用
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public class EnumDescAttribute : Attribute
    {
        /// <summary>
        /// The class is conditional on UNITY_EDITOR, so usages are emitted into metadata only where
        /// that symbol is defined. Without it, the lookups below find nothing.
        /// </summary>
        public string desc;
        public Type typo;
        public string fold;
        public EnumDescAttribute(string _desc, Type typo = null, string fold = "fight")
        {
            desc = _desc;
            this.typo = typo;
            this.fold = fold;
        }

        /// <summary>
        /// Takes the first member matching the name, so with overloads only one is checked. It
        /// returns null when no member matches or the member lacks the attribute.
        /// </summary>
        public static EnumDescAttribute getAttribute(Type tp, string name)
        {
            var lst = tp.GetMember(name);
            if (lst == null || lst.Length == 0) return null;
            return Attribute.GetCustomAttribute(lst[0], typeof(EnumDescAttribute)) as EnumDescAttribute;
        }

        /// <summary>
        /// Uses the same lookup as getAttribute but returns the desc text. A missing member or
        /// attribute gives an empty string.
        /// </summary>
        public static string GetDesc(Type tp, string name)
        {
            var lst = tp.GetMember(name);
            if (lst == null || lst.Length == 0) return string.Empty;
            EnumDescAttribute desc = Attribute.GetCustomAttribute(lst[0], typeof(EnumDescAttribute)) as EnumDescAttribute;
            return desc != null ? desc.desc : string.Empty;
        }
        public void GenPaserLua(int id, string name, Dictionary<string, Dictionary<string, string>> genCodeDict)
        {

        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public class FightDataAttribute : Attribute
    {
        public int order;
        public FightDataType dataType;
        public object value;
        public string desc;

        /// <summary>
        /// Wraps each vector in braces inside an outer brace pair. For example, (1,2,3) and (4,5,6)
        /// give {{1,2,3},{4,5,6}}, and an empty list gives {}.
        /// </summary>
        private string ParserLstVector3(List<Vector3> lstValue)
        {
            var blder = new StringBuilder();
            blder.Append("{");
            for (int i = 0; i < lstValue.Count; ++i)
            {
                var val = lstValue[i];
                blder.Append(string.Format("{{{0},{1},{2}}}", val.x, val.y, val.z));
                if ((i + 1) < lstValue.Count)
                {
                    blder.Append(",");
                }
            }
            blder.Append("}");
            return blder.ToString();
        }

        /// <summary>
        /// Renders value as Lua source text according to dataType. Value must be boxed as the
        /// matching type, or the casts throw.
        /// </summary>
        public string GetValue()
        {
            switch (dataType)
            {
                case FightDataType.Bool:
                    // Lowercased because bool.ToString yields True or False, while Lua expects
                    // true or false.
                    return value.ToString().ToLower();
                case FightDataType.Str:
                    return string.Format("\"{0}\"", value);
                case FightDataType.Vec3:
                    {
                        Vector3 val = (Vector3)value;
                        // Unlike items in LstVec3, a single vector gets no braces: (1,2,3) gives
                        // 1,2,3 and so fills three slots.
                        return string.Format("{0},{1},{2}", val.x, val.y, val.z);
                    }
                case FightDataType.Col4:
                    {
                        var val = (Color)value;
                        return string.Format("{0},{1},{2},{3}", val.r, val.g, val.b, val.a);
                    }
                case FightDataType.Enum:
                    return ((int)value).ToString();
                case FightDataType.LstInt:
                    {
                        var vals = (List<int>)value;
                        var blder = new StringBuilder();
                        // For the list [4,7] this yields {4,7}, and an empty list gives {}.
                        blder.Append("{");
                        for (int i = 0; i < vals.Count; ++i)
                        {
                            blder.Append(vals[i]);
                            if ((i + 1) < vals.Count)
                            {
                                blder.Append(",");
                            }
                        }
                        blder.Append("}");
                        return blder.ToString();
                    }
                case FightDataType.LstVec3:
                    return ParserLstVector3((List<Vector3>)value);
                case FightDataType.Base:
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Returns the number of flat slots the GetValue text takes: 3 for Vec3, 4 for Col4 and 1
        /// for everything else. Both list kinds count as 1 because each is written as one braced
        /// table.
        /// </summary>
        public int GetDataWidth()
        {
            switch (dataType)
            {
                case FightDataType.Vec3:
                    return 3;
                case FightDataType.Col4:
                    return 4;
                case FightDataType.Base:
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Builds the Lua expression that reads the value at index from table tag. For tag cfg and
        /// index 2, Vec3 yields fBTHelper.vector3(cfg, 2), and a plain value yields cfg[2].
        /// </summary>
        public string GenIndexData(string tag, int index)
        {
            switch (dataType)
            {
                case FightDataType.Vec3:
                    return string.Format("fBTHelper.vector3({0}, {1})", tag, index);
                case FightDataType.Col4:
                    return string.Format("fBTHelper.color4({0}, {1})", tag, index);
                case FightDataType.LstVec3:
                    return string.Format("fBTHelper.listVector3({0}, {1})", tag, index);
                default:
                    return string.Format("{0}[{1}]", tag, index);
            }
        }

        /// <summary>
        /// The data type defaults to Base, which is written with plain ToString.
        /// </summary>
        public FightDataAttribute(int order, FightDataType dataTypeTypo = FightDataType.Base)
        {
            this.order = order;
            this.dataType = dataTypeTypo;
        }
    };


    [Serializable]
    [CreateAssetMenu(fileName = "New Fight Graph", menuName = "FightGraph")]
    public class FightGraph : NodeGraph
    {
        /// <summary>
        /// Marker strings in Lua comment syntax, shared by all graphs.
        /// </summary>
        public static string startTag = "--@fightGraph_gen_begin";
        public static string endTag = "--@figthGraph_gen_end";
        public string Desc = "FighGraph";

        /// <summary>
        /// 输出Lua配置
        /// </summary>
        public string GenLuaConfig()
        {
            // Scans in node order and keeps the first Entry node. Nodes of other classes become
            // null through the as cast and are skipped.
            FightBaseNode rootTemp = null;
            for (int i = 0; i < nodes.Count; ++i)
            {
                FightBaseNode fNode = nodes[i] as FightBaseNode;
                if (fNode != null && fNode.NodeTypo == FightNodeTypo.Entry)
                {
                    rootTemp = fNode;
                    break;
                }
            }
            if (rootTemp != null)
            {
                StringBuilder blder = new StringBuilder();
                // For a graph asset named Boss, the output starts with ["Boss"] = and is followed
                // by the root's state text.
                blder.Append(string.Format("[\"{0}\"] = ", name));
                var strState = rootTemp.GenStateConfig();
                blder.Append(strState);
                return blder.ToString();
            }
            // Without an Entry node, nothing is exported, and an empty string is returned after
            // the error is logged.
            Debug.LogError($"行为树【{name}】找不到根节点！");
            return string.Empty;
        }
    }
}
