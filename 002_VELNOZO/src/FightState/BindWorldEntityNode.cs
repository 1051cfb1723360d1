/*
 * Defines a fight-graph node that binds a named world entity. Choosing its unit type swaps in the
 * matching parameter object, and the node exposes that object's key. It holds editor data only,
 * with a single-input flow port and a multi-output flow port.
 */
using System;
using UnityEngine;
using XNode;

namespace FightState
{
    [Serializable, Node.CreateNodeMenu("实体/绑定大世界实体", 10)]
    public class BindWorldEntityNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;

        /// <summary>
        /// 实体名
        /// </summary>
        public string entName = "name";
        public WorldEntityBaseParam param = new WorldEntityBaseParam();
        /// <summary>
        /// Null when param is null. Otherwise it is the key from the current parameter subclass,
        /// which is an empty string for the base parameter.
        /// </summary>
        public string unitKey => param?.GetUnitKey();
        /// <summary>
        /// 绑定的实体类型
        /// </summary>
        public WorldUnitType unitType
        {
            get => unitEnum;
            // Each assignment of a listed type builds a fresh parameter object, so group or ID
            // values entered earlier are lost, even when the same type is set again. Unlisted
            // types keep the current object.
            set
            {
                unitEnum = value;
                switch (value)
                {
                    case WorldUnitType.LiLianDiZi:
                        param = new WorldEntityBaseParam_LiLianDiZi();
                        break;
                    case WorldUnitType.LiLianDian:
                        param = new WorldEntityBaseParam_LiLianPoint();
                        break;
                    case WorldUnitType.Null:
                        param = new WorldEntityBaseParam();
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 界面用的
        /// </summary>
        protected WorldUnitType unitEnum;


        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.BindWorldEntity;
            }
        }

        protected override void Init()
        {
            tag = "创建实体";
            base.Init();
        }
    }
}
