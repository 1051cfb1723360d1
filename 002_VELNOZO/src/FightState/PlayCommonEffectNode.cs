/*
 * Holds the settings for playing one effect at an explicit position, with optional life and delay
 * times. GetEffectList reports the single EffectID.
 */
using UnityEngine;
using XNode;
using System.Collections.Generic;

namespace FightState
{
    /// <summary>
    /// 通用特效
    /// </summary>
    [System.Serializable, 
    XNode.Node.CreateNodeMenu("特效/通用播放特效", 100)]
    public class PlayCommonEffectNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口

        public int EffectID;
        /// <summary>
        /// LifeTime and DelayTime start at -1, unlike PlayEffectNode's DelayTime of 0.
        /// </summary>
        public float LifeTime = -1;
        public float DelayTime = -1;
        public bool RemoveOnComplete = true;
        public Vector3 Scale = Vector3.one;
        public Vector3 Pos;

        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.PlayCommonEffect; } }
        protected override void Init()
        {
            tag = "通用播放特效";
            base.Init();
        }

        /// <summary>
        /// Returns a new one-element list on each call, so callers can change it without affecting
        /// the node.
        /// </summary>
        public override List<int> GetEffectList()
        {
            List<int> list = new List<int>();
            list.Add(EffectID);
            return list;
        }
    }
}
