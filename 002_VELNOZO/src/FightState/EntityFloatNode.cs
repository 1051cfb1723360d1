/*
 * Holds settings for an entity float effect. These cover a rise toward dstPos over upTime with
 * upEase, a stay time with an amplitude vector and its rate of change, and a fall over downTime
 * with downEase. The node kind is EntityFloat.
 */
using DG.Tweening;
using System;
using UnityEngine;
using XNode;

namespace FightState
{
    [Serializable, Node.CreateNodeMenu("移动/实体漂浮", 10)]
    public class EntityFloatNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;
        /// <summary>
        /// 上升间(s)
        /// </summary>
        public float upTime = 1;
        /// <summary>
        /// 上升效果
        /// </summary>
        public Ease upEase = Ease.Linear;
        /// <summary>
        /// 漂浮到哪
        /// </summary>
        public Vector3 dstPos = Vector3.zero;
        /// <summary>
        /// 漂浮店(s)
        /// </summary>
        public float stayTime = 1;
        /// <summary>
        /// 漂浮幅度
        /// </summary>
        public Vector3 floatAm = Vector3.zero;
        /// <summary>
        /// 漂浮幅度变化(s)
        /// </summary>
        public float floatAmSpeed = 1;
        /// <summary>
        /// 漂浮下落间隔(s)
        /// </summary>
        public float downTime = 1;
        /// <summary>
        /// 漂浮下落变化(s)
        /// </summary>
        public Ease downEase = Ease.Linear;

        /// <summary>
        /// Every time field defaults to 1 second and both eases default to linear. floatAm and
        /// dstPos start at zero.
        /// </summary>
        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.EntityFloat;
            }
        }

        protected override void Init()
        {
            tag = "实体漂浮";
            base.Init();
        }
    }
}
