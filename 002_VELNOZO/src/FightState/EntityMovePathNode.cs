/*
 * Declares the fight-stage path-move node. It has the same point list and DOTween settings as the
 * duration-based path node, but stores a speed instead of a total duration. It adds a faceTo flag
 * that defaults to true, and its node kind is EntityMovePath.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using XNode;

namespace FightState
{
    [Serializable, Node.CreateNodeMenu("实体/实体路径移动[战]", 100)]
    public class EntityMovePathNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;
        /// <summary>
        /// 路径
        /// </summary>
        public List<Vector3> points = new List<Vector3>();
        /// <summary>
        /// 速度
        /// </summary>
        public float speed = 1;
        public PathType pathType;
        public Ease ease = Ease.Linear;

        public bool MustExt = true;

        /// <summary>
        /// Defaults to true here, while the single-target move node defaults faceTo to false.
        /// </summary>
        public bool faceTo = true;

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.EntityMovePath;
            }
        }

        protected override void Init()
        {
            tag = "实体路径移动[战]";
            base.Init();
        }
    }
}
