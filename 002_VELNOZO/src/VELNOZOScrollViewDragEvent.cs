/*
 * Animates a ScrollRect's normalized position through a LerpDataEx tween. The value goes to the
 * horizontal axis when horizontal scrolling is on, and to the vertical axis otherwise.
 */
using Common;
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public class VELNOZOScrollViewDragEvent : VELNOZODragEvent
{
    public ScrollRect scrollRect = null;
    protected LerpDataEx<float> m_TargetToData = new LerpDataEx<float>(1, 1, Mathf.Lerp);

    private void Update()
    {
        if (m_TargetToData.Update(Time.deltaTime))
        {
            if (scrollRect.horizontal)
            {
                scrollRect.horizontalNormalizedPosition = m_TargetToData.Value;
            }
            else
            {
                scrollRect.verticalNormalizedPosition = m_TargetToData.Value;
            }
        }
    }

    public void SetChildScrollRectNormalizedPosition(float value, float speed, float delay, int ease, Action onComplete)
    {
        m_TargetToData.Stop(false);

        float startValue = scrollRect.horizontalNormalizedPosition;
        if (!scrollRect.horizontal)
        {
            startValue = scrollRect.verticalNormalizedPosition;
        }
        // Duration scales with distance: moving from 0.2 to 0.8 at speed 2 takes 0.3 s. Speed must
        // be nonzero.
        float duration = Mathf.Abs(startValue - value) / speed;
        // The ease argument is cast to the DOTween Ease enum.
        m_TargetToData.SetData(duration, startValue, value, (Ease)ease, delay, onComplete);
    }

    
}
