/*
 * Lifts one target hierarchy above others for a guide display by moving every descendant onto a
 * given layer. For UI targets it also makes sure a Canvas and a GraphicRaycaster exist. It
 * remembers which of those components it added and each descendant's original layer, so
 * ResetTransform removes only what it created and restores the layers. InitTransform always resets
 * the previous target first, so one component tracks a single target at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 指引显示顶层物体
/// </summary>
public class NewBieTopEntityComponent : MonoBehaviour
{
    /// <summary>
    /// 层级
    /// </summary>
    protected Dictionary<Transform, int> m_Layer = new Dictionary<Transform, int>();

    /// <summary>
    /// 目标物体
    /// </summary>
    protected Transform m_Target;

    protected Canvas m_Canvas;
    protected GraphicRaycaster m_GraphicRaycaster;

    protected bool m_hasCanvas;
    protected bool m_hasGraphicRaycaster;

    /// <summary>
    /// 将物体加入层级中
    /// </summary>
    public void InitTransform(Transform trans, int layer)
    {
        ResetTransform();

        m_Target = trans;
        // Only objects with a RectTransform get a Canvas and raycaster; plain transforms just have
        // their layers changed.
        if (m_Target.gameObject.GetComponent<RectTransform>() != null)
        {
            m_Canvas = m_Target.gameObject.GetComponent<Canvas>();
            m_hasCanvas = m_Canvas != null;
            if (!m_hasCanvas)
            {
                m_Canvas = m_Target.gameObject.AddComponent<Canvas>();
                // A Canvas added here enables extra vertex channels (three UV sets, normal and
                // tangent), so those values still reach the shaders of the target's graphics.
                m_Canvas.additionalShaderChannels = AdditionalCanvasShaderChannels.TexCoord1
                                                    | AdditionalCanvasShaderChannels.TexCoord2
                                                    | AdditionalCanvasShaderChannels.TexCoord3
                                                    | AdditionalCanvasShaderChannels.Normal
                                                    | AdditionalCanvasShaderChannels.Tangent;
            }

            m_GraphicRaycaster = m_Target.gameObject.GetComponent<GraphicRaycaster>();
            m_hasGraphicRaycaster = m_GraphicRaycaster != null;
            
            if (!m_hasGraphicRaycaster)
            {
                m_GraphicRaycaster = m_Target.gameObject.AddComponent<GraphicRaycaster>();
            }
        }

        SetLayer(m_Target, layer);
    }


    /// <summary>
    /// 重置数据
    /// </summary>
    public void ResetTransform()
    {
        // A component is destroyed only when its flag says it was absent before InitTransform
        // added it.
        if (!m_hasGraphicRaycaster && m_GraphicRaycaster != null)
        {
            UnityEngine.Object.Destroy(m_GraphicRaycaster);
            m_GraphicRaycaster = null;
        }

        if (!m_hasCanvas &&
            m_Canvas != null)
        {
            UnityEngine.Object.Destroy(m_Canvas);
            m_Canvas = null;
        }


        if (m_Target != null)
        {
            ResetLayer(m_Target);
            m_Target = null;
        }
    }


    /// <summary>
    /// 释放对象
    /// </summary>
    public void Release()
    {
        ResetTransform();
    }

    /// <summary>
    /// 设置层级
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="layer"></param>
    void SetLayer(Transform trans, int layer)
    {
        m_Layer.Clear();
        // Includes the root itself and inactive children.
        Transform[] childTransforms = trans.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < childTransforms.Length; i++)
        {
            int currentLayer = childTransforms[i].gameObject.layer;
            m_Layer.Add(childTransforms[i], currentLayer);
            childTransforms[i].gameObject.layer = layer;
        }
    }

    /// <summary>
    /// 重置层级
    /// </summary>
    /// <param name="trans"></param>
    void ResetLayer(Transform trans)
    {
        if (m_Layer.Count > 0)
        {
            Transform[] childTransforms = trans.GetComponentsInChildren<Transform>(true);
            for (int i = 0; i < childTransforms.Length; i++)
            {
                int originLayer;
                // Only transforms recorded by SetLayer are restored; children added after SetLayer
                // keep whatever layer they have.
                if (m_Layer.TryGetValue(childTransforms[i], out originLayer))
                {
                    childTransforms[i].gameObject.layer = originLayer;
                }
            }

            m_Layer.Clear();
        }
    }
}
