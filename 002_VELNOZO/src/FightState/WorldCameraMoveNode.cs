/*
 * Graph node holding a world camera move from srcPos to dstPos at a speed, with a DOTween ease and
 * a MustExt flag.
 */
using System;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;
using DG.Tweening;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("镜头/大世界摄像机移动", 100)]
    public class WorldCameraMoveNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.WorldCameraMove; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// Both points start at Vector3.zero, so a new node's move covers no distance until one of
        /// them is set.
        /// </summary>
        public Vector3 srcPos = Vector3.zero;
        public Vector3 dstPos = Vector3.zero;

        public float speed = 1;// 移动速度 米/s
        public Ease ease = Ease.Linear;
        public bool MustExt = true;

        protected override void Init()
        {
            this.tag = "大世界摄像机移动";
            base.Init();
        }
    }
}
