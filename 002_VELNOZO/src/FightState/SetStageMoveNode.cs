/*
 * Graph node holding a path for moving a stage: a stage index, a list of points, a duration, and
 * DOTween path type and ease settings.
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
    [CreateNodeMenu("场景/设置场景移动", 100)]
    public class SetStageMoveNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.SetStageMove; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        public int stageIndex = 1;
        /// <summary>
        /// The list is created here, so a new node has an empty, non-null points list.
        /// </summary>
        public List<Vector3> points = new List<Vector3>();
        public float duration = 1f;
        /// <summary>
        /// No initializer, so pathType starts at PathType's zero value.
        /// </summary>
        public PathType pathType;

        public Ease ease = Ease.Linear;
        public bool MustExt = true;

        protected override void Init()
        {
            this.tag = "设置场景移动";
            base.Init();
        }
    }
}
