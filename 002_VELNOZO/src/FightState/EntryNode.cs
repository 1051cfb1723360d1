/*
 * Builds the nested, brace-delimited config text for a chain of graph nodes, starting from a node
 * that declares only an output port. GenSequenceStateConfig walks the given nodes in order. For
 * each one it emits that node's unit config, or its parallel config when the node reports more
 * than one parallel successor. GenParalleStateConfig wraps nodes that run side by side, using each
 * one's GenStateConfig. Both merge the effect and sound ids of the nodes they cover into sets and
 * append them after the body, so every id appears once.
 */
using System.Collections.Generic;
using System;
using System.Text;
using XNode;
using UnityEngine;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("入口", 1)]
    public class EntryNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.Entry; }
        }

        /// <summary>
        /// ConnectionType.Multiple lets this port link to any number of next nodes, and
        /// ShowBackingValue.Never keeps the Empty field's value out of the node body.
        /// </summary>
        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        public TreeType treeTypo = TreeType.Fight;

        protected override void Init()
        {
            // Set before base.Init() so that the base setup already runs with this node's tag in
            // place.
            this.tag = "入口";
            base.Init();
        }

        public override string GenSequenceStateConfig(List<FightBaseNode> nodes, bool addListFlag = false)
        {
            // A single node is returned as is, with no Sequence wrapper and no effect or sound
            // lists added at this level; an empty list falls through and yields only the Sequence
            // code with an empty body, "{S,{}}".
            if (nodes.Count == 1)
            {
                FightBaseNode node = nodes[0];
                List<FightBaseNode> parallelnodes = node.GetNextParalleNodes();
                if (parallelnodes.Count <= 1)
                    return node.GenUnitStateConfig();
                else
                    return node.GenParalleStateConfig(parallelnodes, true);
            }

            StringBuilder sb = new StringBuilder();
            HashSet<int> effectLst = new HashSet<int>(); //去重
            HashSet<int> soundLst = new HashSet<int>(); //去重
            sb.Append("{");
            // Shape built below: for nodes A and B with effects {5} and {5,7} and sound {3}, the
            // result is {S,{a,b,},effectList={5,7,},soundList={3,}}, where S is the integer value
            // of FightNodeTypo.Sequence.
            sb.Append(string.Format("{0},", ((int)FightNodeTypo.Sequence)));
            sb.Append("{");
            for (int i = 0; i < nodes.Count; i++)
            {
                FightBaseNode node = nodes[i];
                List<FightBaseNode> parallelnodes = node.GetNextParalleNodes();
                if (parallelnodes.Count <= 1)
                    sb.Append(node.GenUnitStateConfig());
                else
                    sb.Append(node.GenParalleStateConfig(parallelnodes, false));

                sb.Append(",");

                // For a parallel block the ids come from each node in parallelnodes, not from the
                // current node alone.
                if (parallelnodes.Count > 1)
                {
                    foreach (var item in parallelnodes)
                    {
                        var tmpEffectLst = item.GetEffectList();
                        effectLst.UnionWith(tmpEffectLst);

                        var tmpSoundLst = item.GetSoundList();
                        soundLst.UnionWith(tmpSoundLst);
                    }
                }
                else
                {
                    var tmpEffectLst = node.GetEffectList();
                    effectLst.UnionWith(tmpEffectLst);

                    var tmpSoundLst = node.GetSoundList();
                    soundLst.UnionWith(tmpSoundLst);
                }
            }
            sb.Append("}");

            // The lists are appended only when non-empty, and ids follow HashSet order, not the
            // order in which they were met.
            if(effectLst.Count > 0)
            {
                sb.Append(",effectList={");
                foreach (var item in effectLst)
                {
                    sb.Append(item);
                    sb.Append(",");
                }
                sb.Append("}");
            }

            if(soundLst.Count > 0)
            {
                sb.Append(",soundList={");
                foreach (var item in soundLst)
                {
                    sb.Append(item);
                    sb.Append(",");
                }
                sb.Append("}");
            }

            sb.Append("}");

            return sb.ToString();
        }

        public override string GenParalleStateConfig(List<FightBaseNode> nodes, bool addListFlag)
        {
            StringBuilder sb = new StringBuilder();
            HashSet<int> effectLst = new HashSet<int>(); //去重
            HashSet<int> soundLst = new HashSet<int>(); //去重
            sb.Append("{");
            sb.Append(string.Format("{0},", ((int)FightNodeTypo.Parallel)));
            sb.Append("{");
            for (int i = 0; i < nodes.Count; i++)
            {
                FightBaseNode node = nodes[i];
                // Each node contributes its GenStateConfig text here, not the unit-or-parallel
                // split that the sequence method makes.
                sb.Append(node.GenStateConfig());
                sb.Append(",");

                var tmpEffectLst = node.GetEffectList();
                effectLst.UnionWith(tmpEffectLst);

                var tmpSoundLst = node.GetSoundList();
                soundLst.UnionWith(tmpSoundLst);
            }

            sb.Append("}");
            if (effectLst.Count > 0)
            {
                sb.Append(",effectList={");
                foreach (var item in effectLst)
                {
                    sb.Append(item);
                    sb.Append(",");
                }
                sb.Append("}");
            }

            if (soundLst.Count > 0)
            {
                sb.Append(",soundList={");
                foreach (var item in soundLst)
                {
                    sb.Append(item);
                    sb.Append(",");
                }
                sb.Append("}");
            }

            sb.Append("}");

            return sb.ToString();
        }
    }
}
