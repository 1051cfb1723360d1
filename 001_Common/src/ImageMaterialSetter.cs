/*
 * Drives one float property on an Image's material by caching the shader property ID from
 * m_PropertyKey in Awake. SetProperty then either writes a value directly or first maps it through
 * m_AnimationCurves.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageMaterialSetter : MonoBehaviour
{
    public Image m_Image;
    public AnimationCurve m_AnimationCurves;
    public string m_PropertyKey;

    private int m_PropertyID;
    private void Awake()
    {
        m_PropertyID = Shader.PropertyToID(m_PropertyKey);
    }

    /// <summary>
    /// With the curve option, value is used as the curve's time, and the curve's output is written
    /// instead of value itself.
    /// </summary>
    public void SetProperty(float value, bool tweenedByAnimationCurve = false)
    {
        if (tweenedByAnimationCurve)
        {
            float curveValue = m_AnimationCurves.Evaluate(value);
            m_Image.material.SetFloat(m_PropertyID, curveValue);
        }
        else
        {
            m_Image.material.SetFloat(m_PropertyID, value);
        }

    }
}
