/*
 * Graph node holding a color and a duration for the stage.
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
    [CreateNodeMenu("场景/设置场景颜色", 100)]
    public class SetStageColorNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.SetStageColor; }
        }

        /// <summary>
        /// A new incoming link replaces the old one, so there is at most one predecessor.
        /// </summary>
        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// A new node starts with duration -1 and white, and unlike the entity color nodes it has
        /// no MustExt flag.
        /// </summary>
        public float duration = -1;
        public Color color = Color.white;

        protected override void Init()
        {
            this.tag = "设置场景颜色";
            base.Init();
        }
    }
}
