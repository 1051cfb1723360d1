/*
 * Describes playing an effect at an entity chosen by PosType, with an offset, scale, delay, an
 * optional hang-point name and an attach flag. GetEffectList exposes the one EffectID.
 */
using UnityEngine;
using XNode;
using System.Collections.Generic;

namespace FightState
{
    /// <summary>
    /// 实体位置播放特效节点
    /// </summary>
    [System.Serializable, 
    XNode.Node.CreateNodeMenu("特效/实体位置播放[战]", 100)]
    public class PlayEffectNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口

        public int EffectID;
        public PosTypo PosType = PosTypo.Self;
        public Vector3 Offset;
        public bool RemoveOnComplete = true;
        public Vector3 Scale = Vector3.one;
        public float DelayTime;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string hangPoint = string.Empty;
        public bool Attach;
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.PlayEffect; } }
        protected override void Init()
        {
            tag = "实体位置播放[战]";
            base.Init();
        }

        /// <summary>
        /// The list holds only EffectID, even when it keeps its default of 0.
        /// </summary>
        public override List<int> GetEffectList()
        {
            List<int> list = new List<int>();
            list.Add(EffectID);
            return list;
        }

    }
}
