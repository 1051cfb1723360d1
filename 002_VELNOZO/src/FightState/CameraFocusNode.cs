/*
 * Holds the settings for a camera-focus step in a fight graph: where to aim, the offsets, speed
 * and easing, and whether the graph waits for the move to end. The node runs no camera code
 * itself.
 */
using DG.Tweening;
using System;
using UnityEngine;
using XNode;


namespace FightState
{
    /// <summary>
    /// 镜头聚焦节点
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("镜头/聚焦[战]", 100)]
    public class CameraFocusNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.CameraFocus; } }

        public Vector3 offset;

        /// <summary>
        /// 镜头聚焦位置偏移
        /// </summary>
       public  Vector3 aimOffset;

        protected override void Init()
        {
            tag = "镜头聚焦[战]";
            base.Init();
        }

        /// <summary>
        /// 聚焦位置
        /// </summary>
        public FocusType focusType = FocusType.Src;
        /// <summary>
        /// 镜头速度速度(类型为镜头速度时使用)
        /// </summary>
        public float speed = 30;

        /// <summary>
        /// 等动作结束
        /// </summary>
        public bool waitEnd = true;

        /// <summary>
        /// aimEase and targetEase are DOTween Ease values, so any DOTween curve can be chosen; both
        /// start as Linear.
        /// </summary>
        public Ease aimEase = Ease.Linear;
        public Ease targetEase = Ease.Linear;

        public float weight = -1;
    }
}
