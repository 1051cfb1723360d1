/*
 * Declares a fight-graph node that moves an entity to dstPos at a given speed. It has faceTo and
 * mustExe flags, both false by default, and its node kind is EntityMoveTo.
 */
using System;
using UnityEngine;
using XNode;

namespace FightState
{
    [Serializable, Node.CreateNodeMenu("移动/实体移动", 10)]
    public class EntityMoveToNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;
        /// <summary>
        /// 速度
        /// </summary>
        public float speed = 1;
        /// <summary>
        /// 移动到哪
        /// </summary>
        public Vector3 dstPos = Vector3.zero;

        public bool faceTo;

        /// <summary>
        /// Spelled mustExe here, while the path and shadow nodes use a field named MustExt.
        /// </summary>
        public bool mustExe;

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.EntityMoveTo;
            }
        }

        protected override void Init()
        {
            tag = "实体移动";
            base.Init();
        }
    }
}
