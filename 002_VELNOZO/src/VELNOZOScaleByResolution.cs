/*
 * Scales this object up on screens narrower than DesginAspect, from 1 at the design aspect to
 * MaxScale at aspect 1 or below. At 4:3 against 16:9, range is 0.333/0.778 ≈ 0.43, so scale is
 * Lerp(1.5, 1, 0.43) ≈ 1.29.
 */
using UnityEngine;

public class VELNOZOScaleByResolution : MonoBehaviour
{
    public float DesginAspect = 16 / 9.0f;
    public float MaxScale = 1.5f;

    protected float m_lastAspect = 16 / 9.0f;

    private void DoFit()
    {
        float aspect = (float)Screen.width / (float)Screen.height;

        if (m_lastAspect != aspect)
        {
            if(aspect < DesginAspect)
            {
                float range = (Mathf.Max(aspect, 1) - 1)/(DesginAspect - 1);
                float v = Mathf.Lerp(MaxScale,1.0f, range);
                this.transform.localScale = new Vector3(v, v, 1);
            } else
            {
                this.transform.localScale = Vector3.one;
            }
            
        }
    }

    void Update()
    {
        DoFit();
    }
}
