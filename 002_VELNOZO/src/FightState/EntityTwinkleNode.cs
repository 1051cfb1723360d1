/*
 * Declares a fight-graph flash node that holds a duration, defaulting to 0.6 seconds, and a
 * colour. The colour defaults to opaque grey with each RGB channel at 0.6. The node kind is
 * EntityTwinkle.
 */
using System;
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 闪白
    /// </summary>
    [Serializable, Node.CreateNodeMenu("实体/闪白", 100)]
    public class EntityTwinkleNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;

        /// <summary>
        /// 持续时间
        /// </summary>
        public float duration = 0.6f;

        /// <summary>
        /// 颜色
        /// </summary>
        public Color color = new Color(0.6f, 0.6f, 0.6f, 1f);

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.EntityTwinkle;
            }
        }

        protected override void Init()
        {
            tag = "闪白";
            base.Init();
        }
    }
}
