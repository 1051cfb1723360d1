/*
 * Stores an effect placed at a scene location chosen by HoldPlaceID plus Offset, as data for a
 * fight graph. GetEffectList reports only EffectID, not HoldPlaceID.
 */
using UnityEngine;
using XNode;
using System.Collections.Generic;

namespace FightState
{
    /// <summary>
    /// 场景指定位置播放特效节点
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("特效/场景指定位置[战]", 100)]
    public class PlayEffectOnSceneNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口

        public int EffectID;
        /// <summary>
        /// Selects a scene location rather than an entity; as an unset int it is 0.
        /// </summary>
        public int HoldPlaceID;
        public Vector3 Offset;
        public bool RemoveOnComplete = true;
        public Vector3 Scale = Vector3.one;
        public float DelayTime;
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.PlayEffectOnScene; } }
        protected override void Init()
        {
            tag = "场景指定位置[战]";
            base.Init();
        }

        /// <summary>
        /// Builds a fresh single-item list on each call, so changing the result never alters the
        /// node.
        /// </summary>
        public override List<int> GetEffectList()
        {
            List<int> list = new List<int>();
            list.Add(EffectID);
            return list;
        }
    }
}
