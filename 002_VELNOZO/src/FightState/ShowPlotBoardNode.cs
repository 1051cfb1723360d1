/*
 * Graph node holding a plot board group id and two flags: full-screen display and waiting for the
 * end.
 */
using System;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("界面/剧情对话", 10)]
    public class ShowPlotBoardNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.ShowPlotBoard; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// groupID and waitEnd have no initializers, so they start at 0 and false.
        /// </summary>
        public int groupID;
        public bool ShowFullScreen = false;        
        public bool waitEnd;

        protected override void Init()
        {
            this.tag = "剧情对话";
            base.Init();
        }
    }
}
