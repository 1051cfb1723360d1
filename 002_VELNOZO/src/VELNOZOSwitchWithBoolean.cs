/*
 * Shows a true or false state by switching a sprite, a color and a local rotation. Each is applied
 * only when its target is assigned, so any mix of the three can be used.
 */
using UnityEngine;
using UnityEngine.UI;

//图片显示依据Boolean值做切换处理
public class VELNOZOSwitchWithBoolean : MonoBehaviour
{
    [Header("通过切换Sprite")]
    public Image m_Image;
    public Sprite m_TrueSprite;
    public Sprite m_FalseSprite;
    public bool m_IsSetNativeSize;

    [Header("通过切换颜色")]
    public Graphic m_ColorGraphic;
    public Color m_TrueColor;
    public Color m_FalseColor;

    [Header("通过切换Quaternion")]
    public Transform m_RotationTransform;
    public Quaternion m_TrueRotaion;
    public Quaternion m_FalseRotation;

    public void SetBoolean(bool flag)
    {
        if (m_Image != null)
        {
            m_Image.sprite = flag ? m_TrueSprite : m_FalseSprite;
            if (m_IsSetNativeSize)
            {
                // SetNativeSize resizes the image to the chosen sprite's pixel size, which matters
                // when the two sprites differ in size.
                m_Image.SetNativeSize();
            }
        }

        if (m_ColorGraphic != null)
        {
            m_ColorGraphic.color = flag ? m_TrueColor : m_FalseColor;
        }

        if (m_RotationTransform != null)
        {
            m_RotationTransform.localRotation = flag ? m_TrueRotaion : m_FalseRotation;
        }

    }
}
