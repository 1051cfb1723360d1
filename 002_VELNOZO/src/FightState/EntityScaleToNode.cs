/*
 * Declares a fight-graph node that scales an entity to one uniform target size at a given speed,
 * both defaulting to 1. It has a mustExe flag, and its node kind is EntityScaleTo.
 */
using System;
using UnityEngine;
using XNode;

namespace FightState
{
    [Serializable, Node.CreateNodeMenu("移动/实体缩放", 10)]
    public class EntityScaleToNode : FightBaseNode
    {
        /// <summary>
        /// The input port takes a single connection and the output port takes many.
        /// </summary>
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;
        /// <summary>
        /// 缩放速度
        /// </summary>
        public float speed = 1;
        /// <summary>
        /// 目标大小
        /// </summary>
        public float dstSize = 1;

        public bool mustExe;

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.EntityScaleTo;
            }
        }

        protected override void Init()
        {
            tag = "实体缩放";
            base.Init();
        }
    }
}
