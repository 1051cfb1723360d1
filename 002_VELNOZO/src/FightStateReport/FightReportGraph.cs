/*
 * Turns a graph's report node into text. GenConfig returns the first ReportNode's config, or an
 * empty string when there is none. GenLuaConfig wraps the same config as a keyed entry whose key
 * is the numeric prefix of the asset name.
 */
using FightState;
using System;
using System.Text.RegularExpressions;
using XNode;
using UnityEngine;

namespace FightStateReport
{
    [System.Serializable]
    [CreateAssetMenu(fileName = "New Fight Report Graph", menuName = "FightReportGraph")]
    public class FightReportGraph : NodeGraph
    {
        public string Desc = "FighGraph";

        public string GenLuaConfig()
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                var node = nodes[i];
                var reportNode = node as ReportNode;
                if (reportNode != null)
                {
                    // The name must start with digits, then an underscore and at least one more
                    // character; 1203_boss gives the key 1203 and the entry [1203] = '...'.
                    var pattern = @"^([0-9]+)_.";
                    var reg = new Regex(pattern, RegexOptions.Singleline);
                    var mc = reg.Match(this.name);
                    if (mc.Groups.Count > 1)
                    {
                        string StateId = mc.Groups[1].Value;
                        string info = reportNode.GenConfig();
                        return "[" + StateId + "] = '" + info + "'";
                    }
                    else
                    {
                        // A name without that prefix logs this error, and the loop moves on to any
                        // later ReportNode; if none succeeds, the not-found error follows and an
                        // empty string is returned.
                        Debug.LogError($"行为树【{this.name}】命名不符合规范！");
                    }
                }
            }
            Debug.LogError($"行为树【{this.name}】找不到ReportNode节点！");
            return string.Empty;
        }

        public string GenConfig()
        {            
            for (int i = 0; i < nodes.Count; i++)
            {
                var node = nodes[i];
                var reportNode = node as ReportNode;
                if (reportNode != null)
                {
                    return reportNode.GenConfig();
                }
            }
            return string.Empty;
        }

    }
}
