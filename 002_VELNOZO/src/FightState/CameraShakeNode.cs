using System;
using System.Globalization;
using UnityEngine;
using XNode;


namespace FightState
{
    /// <summary>
    /// 震动类型
    /// </summary>
    public enum ShakeType
    {
        /// <summary>
        /// 震动位置
        /// </summary>
        Position            = 1,

        /// <summary>
        /// 震动旋转
        /// </summary>
        Rotation            = 2,

        /// <summary>
        /// 震动缩放
        /// </summary>
        Punch               = 3,
    }


    /// <summary>
    /// 镜头震动
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("镜头/震动[战]", 100)]
    public class CameraShakeNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.CameraShake; } }

        /// <summary>
        /// Shake length. It defaults to 0, so a new node has no duration until one is set.
        /// </summary>
        public float duration;
        public ShakeType shakeType = ShakeType.Position;
        /// <summary>
        /// Per-axis strength; each component is written out as its own number.
        /// </summary>
        public Vector3 strength;

        /// <summary>
        /// Vibrato and randomness start at 10 and 90 and are passed through unchanged into the
        /// config string.
        /// </summary>
        public int vibrato = 10;
        public float randomness = 90;

        public bool fadeOut;

        protected override void Init()
        {
            tag = "镜头震动[战]";
            base.Init();
        }

        /// <summary>
        /// Builds "{type,{shake,duration,sx,sy,sz,vibrato,randomness,fade}}". The doubled braces
        /// print as literal braces. For example, Position, 0.5s, strength (1,2,0) and no fade give
        /// "{N,{1,0.5,1,2,0,10,90,false}}", where N is the NodeTypo value.
        /// </summary>
        public override string GenUnitStateConfig()
        {
            // Numbers use invariant-culture formatting. The bool goes through ToLower so it
            // prints true or false rather than True or False.
            string str = string.Format
            (
                CultureInfo.InvariantCulture
                , "{{{0},{{{1},{2},{3},{4},{5},{6},{7},{8}}}}}"
                , (int)NodeTypo
                , (int)shakeType
                ,duration
                ,strength.x
                ,strength.y
                ,strength.z
                ,vibrato
                ,randomness
                , fadeOut.ToString().ToLower()
            );
            // The field order is positional, so reordering the arguments changes how every reader
            // parses the string.
            return str;
        }
    }
}
