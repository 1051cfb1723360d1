/*
 * Animates an Image's fillAmount toward a target fraction of a maximum. SetProgress either writes
 * the target at once or arms a linear interpolation, and Update then advances that interpolation
 * each frame until the duration has elapsed.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIProgressbarBase : MonoBehaviour
{
    public Image progressImage;
    public float fillSpeed = 1.0f;
    public bool speedAsTime;

    private Tweener m_Tweener;
    private bool m_Update;
    private float m_Cur;
    private float m_Src;
    private float m_Dst;
    private float m_Timer;
    private float m_Duration;

    public void SetProgress(float currVal, float maxVal, bool withTween = true)
    {
        // The target is a 0–1 fraction: for example, currVal 30 with maxVal 120 gives 0.25, and
        // values over the maximum clamp to 1.
        m_Dst = Mathf.Clamp01(currVal / maxVal);
        // The animation starts from the fill currently shown, so a call made mid-animation
        // continues smoothly from where the bar is.
        m_Src = progressImage.fillAmount;

        if (withTween && fillSpeed > 0.0f)
        {
            m_Update = true;
            m_Timer = 0.0f;
            if (speedAsTime)
            {
                m_Duration = fillSpeed;
            }
            else
            {
                float delta = Mathf.Abs(m_Dst - progressImage.fillAmount);
                // fillSpeed here is fill per second: moving from 0.2 to 0.7 at speed 0.5 takes 1
                // second.
                m_Duration = delta / fillSpeed;
            }
        }
        else
        {
            m_Update = false;
            m_Cur = m_Dst;

            progressImage.fillAmount = m_Dst;
        }
    }

    private void Update()
    {
        if (m_Update)
        {
            m_Timer += Time.deltaTime;

            if (m_Timer < m_Duration)
            {
                m_Cur = Mathf.Lerp(m_Src, m_Dst, m_Timer / m_Duration);
            }
            else
            {
                m_Cur = m_Dst;
                m_Update = false;
            }

            progressImage.fillAmount = m_Cur;
        }
    }
}
