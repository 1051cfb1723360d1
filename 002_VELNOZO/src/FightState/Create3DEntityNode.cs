/*
 * Declares a fight-graph node that creates a 3D entity from an ID. It carries a name, an initial
 * position, a rotation given as a Vector3 and a scale vector. It also has options for waiting on
 * model load and for delayed or automatic removal, and it holds data only.
 */
using System;
using UnityEngine;
using XNode;

namespace FightState
{
    [Serializable, Node.CreateNodeMenu("实体/创建3D实体", 10)]
    public class Create3DEntityNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;
        /// <summary>
        /// 身体ID
        /// </summary>
        public int id;
        /// <summary>
        /// 实体名
        /// </summary>
        public string entName = "name";
        /// <summary>
        /// 初始位置
        /// </summary>
        public Vector3 pos = Vector3.zero;
        /// <summary>
        ///  初始角度
        /// </summary>
        public Vector3 rot = Vector3.zero;
        /// <summary>
        /// scale
        /// </summary>
        public Vector3 scale = Vector3.one;
        /// <summary>
        /// 是否加载玩玩再创建实体
        /// </summary>
        public bool waitModelLoadComplete;
        /// <summary>
        /// 实体延时删除(s)
        /// </summary>
        public float delayRemove;

        /// <summary>
        /// Defaults to true, unlike waitModelLoadComplete, which defaults to false, and
        /// delayRemove, which defaults to 0 seconds.
        /// </summary>
        public bool removeOnComplete = true;

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.Create3DEntity;
            }
        }

        protected override void Init()
        {
            tag = "创3D实体";
            base.Init();
        }
    }
}
