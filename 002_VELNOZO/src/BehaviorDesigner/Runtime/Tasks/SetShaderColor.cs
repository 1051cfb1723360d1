/*
 * Eases the _Tint of one sky mesh, found by a fixed scene path in OnStart, from startColor to
 * endColor over duration seconds with InSine, and writes endColor when the behavior completes.
 * Each float becomes an opaque grey: for example, 0.5 gives (0.5, 0.5, 0.5, 1). It succeeds at
 * once only if duration is zero or less.
 */
using System;
using DG.Tweening;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class SetShaderColor : Action
    {

        public float duration;
        public float startColor;
        public float endColor;

        protected MeshRenderer render;
        protected float passTime;
        protected float curColor;
        protected TaskStatus executionStatus;

        public override void OnStart()
        {
            passTime = 0;
            curColor = startColor;
            render = GameObject.Find("ThisMapOnly/LOD2/HideWhenChangeMovie/N_XSC_Sky").GetComponent<MeshRenderer>();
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
                // value falls from 1 to 0, so curColor starts at startColor and reaches endColor,
                // changing slowly at first because of InSine.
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
            // Renderer.material returns this renderer's own material instance, so the shared sky
            // material itself is not changed.
            if (render != null)
                render.material.SetColor("_Tint", new Color(curColor, curColor, curColor, 1f));
        }

    }
}
