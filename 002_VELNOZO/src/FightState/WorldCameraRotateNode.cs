/*
 * Graph node holding a world camera rotation from srcPos to dstPos over a duration, with a DOTween
 * ease, rotate mode and MustExt flag.
 */
using System;
using DG.Tweening;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("镜头/大世界摄像机旋转", 100)]
    public class WorldCameraRotateNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.WorldCameraRotate; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        public Vector3 srcPos = Vector3.zero;
        public Vector3 dstPos = Vector3.zero;
        public float duration = 1f;
        public Ease ease = Ease.Linear;
        /// <summary>
        /// In DOTween, RotateMode.Fast takes the shortest way and never turns more than 360
        /// degrees.
        /// </summary>
        public RotateMode mode = RotateMode.Fast;
        public bool MustExt = true;
        

        protected override void Init()
        {
            // Same tag text as WorldCameraMoveNode.
            this.tag = "大世界摄像机移动";
            base.Init();
        }
    }
}
