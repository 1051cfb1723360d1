/*
 * Graph node holding the settings for mounting an entity: a mount id, an attach point name, a list
 * of ids, a scale and an offset, with one input and many outputs.
 */
using System;
using System.Collections.Generic;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("实体/上坐骑", 10)]
    public class MountNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.Mount; }
        }

        /// <summary>
        /// ConnectionType.Override makes a new incoming link replace the old one, so the node keeps
        /// at most one predecessor.
        /// </summary>
        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        protected override void Init()
        {
            this.tag = "上坐骑";
            base.Init();
        }

        public int mountID = 0;// 坐骑id
        public string mount_hp;// 坐骑挂点

        public List<int> cmpIDs = new List<int>();
        public float Scale = 1f;
        public Vector3 Offset = Vector3.zero;

    }
}
