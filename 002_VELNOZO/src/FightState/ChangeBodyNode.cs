/*
 * Declares a fight-graph node that switches an entity to another body. It holds the body ID, a
 * component ID list and a scale that defaults to 1. It contributes data only and reports
 * ChangeBody as its node kind.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XNode;

namespace FightState
{
    [Serializable, Node.CreateNodeMenu("实体/切换身体", 10)]
    public class ChangeBodyNode : FightBaseNode
    {
        /// <summary>
        /// Override allows only one incoming connection, while the output port accepts any number
        /// of links.
        /// </summary>
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;

        /// <summary>
        /// 身体ID
        /// </summary>
        public int bodyID;
        /// <summary>
        /// 组件IDs
        /// </summary>
        public List<int> cmpIDs = new List<int>();
        /// <summary>
        /// 大小
        /// </summary>
        public float scale = 1;

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.ChangeBody;
            }
        }

        protected override void Init()
        {
            tag = "切换身体";
            base.Init();
        }
    }
}
