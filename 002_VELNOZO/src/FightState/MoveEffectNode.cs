/*
 * Stores a moving-effect step for a fight graph: start and end effect ids with their offsets and
 * scales, a speed, and flags for flying out, using a PosTypo anchor and reversing. GetEffectList
 * reports its two effect ids.
 */
using UnityEngine;
using XNode;
using System.Collections.Generic;

namespace FightState
{
    /// <summary>
    /// 移动特效节点
    /// </summary>
    [System.Serializable, 
    XNode.Node.CreateNodeMenu("特效/移动特效[战]", 100)]
    public class MoveEffectNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口

        public Vector3 Offset = Vector3.zero;
        public int EffectID ;

        public int EndEffectID = -1;
        public Vector3 endOffset = Vector3.zero;

        public float Speed = 1;
        public Vector3 Scale = Vector3.one;
        public Vector3 endScale  = Vector3.one;
        public bool flyOut;
        public bool usePosType;
        public PosTypo PosType = PosTypo.Self;
        public bool isReverse = false;

        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.MoveEffect; } }
        protected override void Init()
        {
            tag = "移动特效[战]";
            base.Init();
        }

        /// <summary>
        /// Always returns two ids, EffectID first; EndEffectID is included even at its default of
        /// -1.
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
