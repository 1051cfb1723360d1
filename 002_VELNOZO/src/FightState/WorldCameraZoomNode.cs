/*
 * Graph node holding a world camera zoom: a duration, a speed and a MustExt flag.
 */
using System;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("镜头/大世界摄像机缩放", 100)]
    public class WorldCameraZoomNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.WorldCameraZoom; }
        }

        /// <summary>
        /// Override keeps one incoming link, while the output below takes many.
        /// </summary>
        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// Both duration and speed start at 1, and MustExt starts true.
        /// </summary>
        public float duration = 1;
        public float speed = 1;

        public bool MustExt = true;

        protected override void Init()
        {
            this.tag = "大世界摄像机缩放";
            base.Init();
        }
    }
}
