/*
 * Declares a fight-graph node that creates an entity from a body ID and a component ID list. It
 * also holds a name, a start position, a uniform scale, an initial colour, a UI flip flag,
 * placement flags and removal options. It reports CreateEntity as its kind and holds data only.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XNode;

namespace FightState
{
    [Serializable, Node.CreateNodeMenu("实体/创建实体", 10)]
    public class CreateEntityNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;
        /// <summary>
        /// 身体ID
        /// </summary>
        public int bodyID;
        /// <summary>
        /// 实体名
        /// </summary>
        public string entName = "name";
        /// <summary>
        /// 组件IDs
        /// </summary>
        public List<int> cmpIDs = new List<int>();
        /// <summary>
        /// 初始位置
        /// </summary>
        public Vector3 pos = Vector3.zero;
        /// <summary>
        ///  初始大小
        /// </summary>
        public float scale = 1;

        /// <summary>
        /// Starts as opaque white. The scale above it is a single float, not a Vector3 as in the 3D
        /// entity node.
        /// </summary>
        public Color InitColor = Color.white;
        /// <summary>
        /// 是否在战斗关中
        /// </summary>
        public bool isInFightStage;
        /// <summary>
        /// 是否翻转UI
        /// </summary>
        public bool flipX;
        /// <summary>
        /// 实体延时删除(s)
        /// </summary>
        public float delayRemove;

        public bool removeOnComplete = true;

        /// <summary>
        /// This flag is separate from isInFightStage, and both default to false.
        /// </summary>
        public bool isInBigWorld;

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.CreateEntity;
            }
        }

        protected override void Init()
        {
            tag = "创建实体";
            base.Init();
        }
    }
}
