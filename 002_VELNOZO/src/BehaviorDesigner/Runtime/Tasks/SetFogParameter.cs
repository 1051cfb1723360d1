/*
 * Turns on linear fog and eases its colour and its start and end distances from the start values
 * to the end values over duration seconds. OnAwake snapshots the scene's fog. OnStart applies the
 * start values. OnUpdate interpolates with the chosen ease and turns fog back on if it was
 * disabled. OnEnd snaps to the end values, and OnBehaviorComplete puts the snapshot back when
 * mCompleteRestoryFog is set.
 */
using System;
using DG.Tweening;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class SetFogParameter : Action
    {

        public Ease ease = Ease.InSine;
        //任务完成是否恢复到之前的雾状态
        public bool mCompleteRestoryFog;
        public float duration;
        public Color startFogColor;
        public float startNearDistance;
        public float startFarDistance;
        public Color endFogColor;
        public float endNearDistance;
        public float endFarDistance;

        protected float passTime;
        protected Color curColor = Color.white;
        protected float curNear;
        protected float curFar;

        //保存原来的雾数据
        private bool mOrgFogEnable;
        private Color mOrgFogColor = Color.white;
        private float mOrgNear;
        private float mOrgFar;


        protected TaskStatus executionStatus;
        /// <summary>
        /// Captured once per task instance, so the restored state is the fog as it was when the
        /// tree first woke, not as it was before each run.
        /// </summary>
        public override void OnAwake()
        {
            base.OnAwake();
            mOrgFogEnable = RenderSettings.fog;
            mOrgFogColor = RenderSettings.fogColor;
            mOrgNear = RenderSettings.fogStartDistance;
            mOrgFar = RenderSettings.fogEndDistance;
        }
        public override void OnStart()
        {
            passTime = 0;
            // Unity applies fogStartDistance and fogEndDistance only in linear fog, so the mode is
            // set before those values are used.
            RenderSettings.fog = true;
            RenderSettings.fogMode = FogMode.Linear;
            curColor = startFogColor;
            curNear = startNearDistance;
            curFar = startFarDistance;
            UpdateFogSetting();
            // Succeeds at once only when duration is zero or less.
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
            if (!RenderSettings.fog)
            {
                RenderSettings.fog = true;
            }
            passTime += UnityEngine.Time.deltaTime;
            if (passTime >= duration)
            {
                executionStatus = TaskStatus.Success;
            }
            else
            {
                // value rises from 0 to 1; with Ease.Linear, halfway through, a near distance
                // going from 10 to 30 is 20.
                float value = DOVirtual.EasedValue(0f, 1f, passTime / duration, ease);
                curColor = startFogColor + (endFogColor - startFogColor) * value;
                curNear = startNearDistance + (endNearDistance - startNearDistance) * value;
                curFar = startFarDistance + (endFarDistance - startFarDistance) * value;
                UpdateFogSetting();
            }
            return executionStatus;
        }

        /// <summary>
        /// Runs when the task ends, so the end values are written even if the task stopped before
        /// duration elapsed.
        /// </summary>
        public override void OnEnd()
        {
            curColor = endFogColor;
            curNear = endNearDistance;
            curFar = endFarDistance;
            UpdateFogSetting();
            base.OnEnd();
        }

        public override void OnBehaviorComplete()
        {
            if(mCompleteRestoryFog)
            {
                RenderSettings.fog = mOrgFogEnable;
                RenderSettings.fogColor = mOrgFogColor;
                RenderSettings.fogStartDistance = mOrgNear;
                RenderSettings.fogEndDistance = mOrgFar;
            }
            base.OnBehaviorComplete();
        }

        protected void UpdateFogSetting()
        {
            RenderSettings.fogColor = curColor;
            RenderSettings.fogStartDistance = curNear;
            RenderSettings.fogEndDistance = curFar;
        }

    }
}
