/*
 * Graph node holding a world camera aim: a target point, a height, a duration, a DOTween ease and
 * a MustExt flag.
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
    [CreateNodeMenu("镜头/大世界摄像机瞄准", 100)]
    public class WorldCameraLookAtNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.WorldCameraLookAt; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// target has no initializer and starts at Vector3.zero; height starts at 0 and duration at
        /// 1.
        /// </summary>
        public Vector3 target;
        public float height = 0f;
        public float duration = 1f;
        public Ease ease = Ease.Linear;
        public bool MustExt = true;

        protected override void Init()
        {
            this.tag = "大世界摄像机瞄准";
            base.Init();
        }
    }
}
