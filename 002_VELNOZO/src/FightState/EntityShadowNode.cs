/*
 * Declares a fight-graph node that shows or hides an entity's shadow. Its shadow and MustExt
 * fields are both true by default, and its node kind is EntityShadow.
 */
using System;
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 显示隐藏阴影
    /// </summary>
    [Serializable, Node.CreateNodeMenu("实体/实体阴影", 100)]
    public class EntityShadowNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;

        /// <summary>
        /// 显示或者隐藏
        /// </summary>
        public bool shadow = true;

        /// <summary>
        /// Defaults to true, unlike mustExe on the move and scale nodes, which defaults to false.
        /// </summary>
        public bool MustExt = true;

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.EntityShadow;
            }
        }

        protected override void Init()
        {
            tag = "实体阴影";
            base.Init();
        }
    }
}
