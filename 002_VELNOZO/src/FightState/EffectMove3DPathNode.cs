/*
 * Stores the setup of an effect that travels along a curved 3D path: start and end effect ids,
 * speed, scales, and the factors that place the curve's control points. Its one piece of logic,
 * GetEffectList, reports the effect ids the node uses.
 */
using UnityEngine;
using XNode;
using System.Collections.Generic;
using DG.Tweening;

namespace FightState
{
    /// <summary>
    /// 曲线移动特效节点
    /// </summary>
    [System.Serializable, XNode.Node.CreateNodeMenu("特效/曲线移动特效[战]", 100)]
    public class EffectMove3DPathNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口

        public Vector3 startOffset = Vector3.zero;
        public Ease ease = Ease.Linear;
        /// <summary>
        /// 是否旋转
        /// </summary>
        public int isRotated = 1;

        /// <summary>
        /// 终点类型
        /// </summary>
        public PosTypo dstPosType = PosTypo.TargetCenter;

        /// <summary>
        /// 起始控制半径因子 中点 （乘以距离）
        /// </summary>
        public float offsetStartRadiu = 1f;

        /// <summary>
        /// 结束控制半径因子 中点（乘以距离）
        /// </summary>
        public float offsetEndRadiu = 1f;

        /// <summary>
        /// 起始控制半径沿方向线偏移百分比
        /// </summary>
        public float offsetStartPersent = 0.5f;

        /// <summary>
        /// 结束控制半径沿方向线偏移百分比
        /// </summary>
        public float offsetEndPersent = 0.5f;

        /// <summary>
        /// 起始控制半径沿正方向偏移角度
        /// </summary>
        public float offsetStartAngle = 180;

        /// <summary>
        /// 结束控制半径沿正方向偏移角度
        /// </summary>
        public float offsetEndAngle = 180;

        public int EffectID;
        public int EndEffectID = -1;
        public float Speed = 1;
        public Vector3 Scale = Vector3.one;
        public Vector3 endScale = Vector3.one;
        /// <summary>
        /// A DOTween PathType, which selects how the path between its points is interpolated.
        /// </summary>
        public PathType pathType;

        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.EffectMove3DPath; } }

        protected override void Init()
        {
            tag = "曲线移动特效[战]";
            base.Init();
        }

        /// <summary>
        /// Builds a fresh two-entry list with EffectID first and EndEffectID second. EndEffectID is
        /// added even at its default of -1, so a node with EffectID 12 and no end effect yields
        /// [12, -1].
        /// </summary>
        public override List<int> GetEffectList()
        {
            List<int> list = new List<int>();
            list.Add(EffectID);
            list.Add(EndEffectID);
            return list;
        }
    }
}
