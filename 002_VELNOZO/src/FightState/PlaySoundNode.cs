using GameCore;
using System;
using System.Collections.Generic;
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// Plays a sound effect or BGM; its id is reported to the entry node for the soundList.
    /// </summary>
    [Serializable]
    [CreateNodeMenu("播放音效", 100)]
    [NodeWidth(196)]
    public class PlaySoundNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.PlaySound; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// The id is stored as text so that "-1" can act as the stop-BGM marker.
        /// </summary>
        [Tooltip("勾选BGM时此项填-1为结束当前BGM")]
        public string audioId;
        public float volWeight = 1;
        /// <summary>
        /// Defaults to 100, a full weight when the value is read as a percentage chance.
        /// </summary>
        public float randomWeight = 100;
        public SoundEffectFilter filter;
        public bool isBGM;
        public float fadeTime;

        protected override void Init()
        {
            this.tag = "播放音效";
            base.Init();
        }

        /// <summary>
        /// "-1" yields an empty list, so a stop-BGM node adds nothing to soundList.
        /// </summary>
        public override List<int> GetSoundList()
        {
            List<int> lst = new List<int>();
            // Text that is not a number, or that reads as -1, adds nothing to the list.
            int id;
            if(int.TryParse(this.audioId, out id) && id != -1)
            {
                // TryParse accepts surrounding spaces and returns false for null or empty text.
                lst.Add(id);
            }

            return lst;
        }
    }
}
