/*
 * Drives a second progress bar in step with this one, passing every value change, animation,
 * reverse and slow-bar delegate to the sub layer as well. Awake marks the sub layer as a slow bar.
 * SetIndex writes a number into indexText.
 */
using VELNOZO;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{

    public class VELNOZOProgressbarMultiLayer : VELNOZOProgressbar
    {
        [SerializeField]
        private  VELNOZOProgressbar SubLayerVELNOZOProgressbar;

        public override int Value
        {
            get
            {
                return _value;
            }

            set
            {
                // The sub layer is updated before this bar.
                SubLayerVELNOZOProgressbar.Value = value;
                base.Value = value;
            }
        }

        public Text indexText; 

        protected override void Awake()
        {
            SubLayerVELNOZOProgressbar.speedType = eSpeedType.ESlow;

            base.Awake();
        }



        /// <summary>
        /// Only the sub layer receives delay; the base call omits it and so uses its own declared
        /// default.
        /// </summary>
        public override void Animate(int targetValue, float delay = 1f)
        {
            SubLayerVELNOZOProgressbar.Animate(targetValue, delay);
            base.Animate(targetValue);
        }

        public override void AnimateDuation(int start, int end, float duration)
        {
            SubLayerVELNOZOProgressbar.AnimateDuation(start, end, duration);
            base.AnimateDuation(start, end, duration);
        }

        public override void ReverseProcess()
        {
            SubLayerVELNOZOProgressbar.ReverseProcess();
            base.ReverseProcess();
        }

        public override void SetSlowBarProcessFinishedDelegate(Action e)
        {
            base.SetSlowBarProcessFinishedDelegate(e);
            SubLayerVELNOZOProgressbar.SetSlowBarProcessFinishedDelegate(e);
        }

        public void SetIndex(int index)
        {
            indexText.text = index.ToString();
        }
    }
}
