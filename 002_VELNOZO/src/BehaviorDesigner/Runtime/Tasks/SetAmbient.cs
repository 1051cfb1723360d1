/*
 * Blends RenderSettings.ambientLight from startAmbColor to endAmbColor over duration seconds with
 * an InSine ease, and forces the end colour when the behavior completes. OnStart applies the start
 * colour at once, and it succeeds at once only if duration is zero or less.
 */
using System;
using DG.Tweening;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class SetAmbient : Action
    {

        public bool endWithCloseFog;
        public float duration;
        public Color startAmbColor;
        public Color endAmbColor;

        protected float passTime;
        protected Color curColor = Color.white;
        protected TaskStatus executionStatus;

        public override void OnStart()
        {
            passTime = 0;
            curColor = startAmbColor;
            UpdateAmbSetting();
            if (passTime >= duration)
            {
                executionStatus = TaskStatus.Success;
            }
            else
            {
                executionStatus = TaskStatus.Running;
            }
        }

        public override TaskStatus OnUpdate()
        {
            passTime += UnityEngine.Time.deltaTime;
            if (passTime >= duration)
            {
                executionStatus = TaskStatus.Success;
            }
            else
            {
                // value falls from 1 to 0. Halfway through, InSine gives about 0.29 progress, so
                // value is about 0.71 and the colour is roughly 71 % start and 29 % end.
                float value = DOVirtual.EasedValue(1f, 0f, passTime / duration, Ease.InSine);
                curColor = startAmbColor * value + endAmbColor * (1 - value);
                UpdateAmbSetting();
            }
            return executionStatus;
        }

        public override void OnBehaviorComplete()
        {
            curColor = endAmbColor;
            UpdateAmbSetting();
            Debug.Log(RenderSettings.fog);
            base.OnBehaviorComplete();
        }

        protected void UpdateAmbSetting()
        {
            RenderSettings.ambientLight = curColor;
        }

    }
}
