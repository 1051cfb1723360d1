/*
 * Stores an effect that moves from StartPos to EndPos at Speed, with lifetime, scale and removal
 * settings. GetEffectList returns its one effect id.
 */
using System.Collections.Generic;
using UnityEngine;
using XNode;


namespace FightState
{
    /// <summary>
    /// 通用移动特效
    /// </summary>
    [System.Serializable, 
    XNode.Node.CreateNodeMenu("特效/通用移动特效", 100)]
    public class PlayCommonMoveEffectNode : FightBaseNode//继承图基节点类
    {
        /// <summary>
        /// Multiple lets any number of earlier nodes lead here, while Override keeps exit to one
        /// outgoing link and replaces the old link when it is rewired.
        /// </summary>
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口

        public int EffectID;
        public Vector3 StartPos;
        public Vector3 EndPos;
        public float Speed = 1;
        public float LifeTime = -1;
        public bool RemoveOnComplete = true;
        public Vector3 Scale = Vector3.one;
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.PlayCommonMoveEffect; } }
        protected override void Init()
        {
            tag = "通用移动特效";
            base.Init();
        }

        public override List<int> GetEffectList()
        {
            List<int> list = new List<int>();
            list.Add(EffectID);
            return list;
        }
    }
}
