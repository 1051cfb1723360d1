/*
 * Graph node holding a color, a duration and a MustExt flag for changing an entity's color.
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
    [CreateNodeMenu("实体/设置颜色", 100)]
    public class SetEntityColorNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.SetEntityColor; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;
        
        /// <summary>
        /// No initializer, so FadeColor starts as default(Color) with all four channels at 0, while
        /// SetEntityColorExNode starts white.
        /// </summary>
        public Color FadeColor;
        public float Duration = 0;
        public bool MustExt = true;

        protected override void Init()
        {
            this.tag = "设置颜色";
            base.Init();
        }
    }
}
