/*
 * Graph node holding a target type, a color, a duration and a MustExt flag for coloring entities.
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
    [CreateNodeMenu("实体/设置颜色[战]", 100)]
    public class SetEntityColorExNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.SetEntityColorEx; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        //目标类型
        public TargetTypo targetTypo;
        /// <summary>
        /// Starts white with Duration 0 and MustExt true; SetEntityColorNode holds the same
        /// settings without a target type.
        /// </summary>
        public Color color = Color.white;
        public float Duration = 0;
        public bool MustExt = true;

        protected override void Init()
        {
            this.tag = "设置颜色[战]";
            base.Init();
        }
    }
}
