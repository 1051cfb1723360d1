/*
 * Graph node holding a world camera path: a list of points, a duration, a path type and a mustExt
 * flag.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("镜头/大世界摄像机路径移动", 100)]
    [NodeWidth(300)]
    public class WorldCameraMovePathNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.WorldCameraMovePath; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        public List<Vector3> points = new List<Vector3>();
        public float duration = 1;
        /// <summary>
        /// Despite its name, ease holds a DOTween PathType, not an Ease.
        /// </summary>
        public PathType ease = PathType.Linear;
        public bool mustExt = true;

        protected override void Init()
        {
            // Shares its tag text with WorldCameraMoveNode.
            this.tag = "大世界摄像机移动";
            base.Init();
        }

        
    }
}
