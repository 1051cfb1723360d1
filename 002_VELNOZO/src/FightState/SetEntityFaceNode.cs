/*
 * Graph node holding a face value to set on an entity, a duration and two flags.
 */
using System;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("实体/设置实体面容表情", 10)]
    public class SetEntityFaceNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.SetEntityFace; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// faceId starts at FaceEnum's zero value, and both flags start false.
        /// </summary>
        public FaceEnum faceId;

        public float duration;

        public bool isWait;

        public bool completedStop;

        /// <summary>
        /// True only for a positive duration: 0.5 gives true, while 0 or any negative value gives
        /// false.
        /// </summary>
        protected bool notMoment
        {
            get
            {
                return this.duration > 0;
            }
        }

        protected override void Init()
        {
            this.tag = "设置实体面容表情";
            base.Init();
        }
    }

}
