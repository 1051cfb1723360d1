/*
 * Declares a fight-graph node that moves an entity along a list of points over a fixed total
 * duration. It uses DOTween path type and easing settings and reports EntityDoPath as its kind.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 注意 点位参数 只能是已经绑定了的世界实体 Key
    /// </summary>
    [Serializable, Node.CreateNodeMenu("实体/实体路径移动", 100), Node.NodeWidth(300)]
    public class EntityDoPathNode : FightBaseNode
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Override), HideInInspector]
        public Empty enter;
        [Output(ShowBackingValue.Never, ConnectionType.Multiple), HideInInspector]
        public Empty exit;

        /// <summary>
        /// 路径(可以是绑定了的世界实体的Key)
        /// </summary>
        public List<Vector3> points = new List<Vector3>();
        /// <summary>
        /// 总事件(s)
        /// </summary>
        public float duration = 1;
        /// <summary>
        /// DOTween path type, left at its default enum value unless set in the editor, while the
        /// easing below defaults to linear.
        /// </summary>
        public PathType pathType;
        public Ease ease = Ease.Linear;

        public bool MustExt = true;

        public override FightNodeTypo NodeTypo
        {
            get
            {
                return FightNodeTypo.EntityDoPath;
            }
        }

        protected override void Init()
        {
            tag = "实体路径移动";
            base.Init();
        }
    }
}
