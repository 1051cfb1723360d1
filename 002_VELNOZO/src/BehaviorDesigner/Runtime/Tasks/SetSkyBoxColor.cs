/*
 * Eases the _AMultiplier float of the scene skybox material from startColor to endColor over
 * duration seconds with InSine, and sets endColor when the behavior completes. OnStart writes the
 * start value, and the task succeeds at once only if duration is zero or less.
 */
using System;
using DG.Tweening;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class SetSkyBoxColor : Action
    {

        public float duration;
        public float startColor;
        public float endColor;

        protected float passTime;
        protected float curColor;
        protected TaskStatus executionStatus;

        public override void OnStart()
        {
            passTime = 0;
            curColor = startColor;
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
                // With startColor 1 and endColor 0, halfway through gives about 0.71.
                float value = DOVirtual.EasedValue(1f, 0f, passTime / duration, Ease.InSine);

                curColor = startColor * value + endColor * (1 - value);
                UpdateAmbSetting();
            }
            return executionStatus;
        }

        public override void OnBehaviorComplete()
        {
            curColor = endColor;
            UpdateAmbSetting();
            base.OnBehaviorComplete();
        }

        protected void UpdateAmbSetting()
        {
            // Writes straight to the material held by RenderSettings.skybox, so the value stays on
            // it after the task ends.
            RenderSettings.skybox.SetFloat("_AMultiplier", curColor);
        }

    }
}
