/*
 * Temporarily raises a UI object above its siblings by giving a target transform an
 * override-sorting Canvas with a chosen sorting layer and order, then restoring or removing it.
 * Init runs on every SetSortingGroup; it records this GameObject's Canvas state and adds a Canvas
 * and a GraphicRaycaster where missing. SetSortingGroup then applies the sorting to the target.
 * ResetSortingGroup acts only after a SetSortingGroup, writing back the saved values and
 * destroying what was added.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBieTopUIComponent:MonoBehaviour
{
    /// <summary>
    /// 目标物体
    /// </summary>
    protected Transform mTargetTransform;
    
    protected Canvas mCanvas;
    protected GraphicRaycaster mGraphicRaycaster;
    protected string m_LastSortingLayerName = "";
    protected int m_LastSortingOrder;
    
    protected bool m_HasCanvas;
    protected bool m_HasCanvasRaycaster;
    protected bool m_OverrideSorting;
    protected bool m_HasTop;

    private void Awake()
    {
        
    }

    private void Init()
    {
        mCanvas = gameObject.GetComponent<Canvas>();
        mGraphicRaycaster = gameObject.GetComponent<GraphicRaycaster>();
        m_HasCanvas = mCanvas != null;
        m_HasCanvasRaycaster = mGraphicRaycaster != null;

        if (!m_HasCanvas)
        {
            // Without its own Canvas, the saved layer name comes from the first Canvas found among
            // the parents, and the sibling index is saved as the order.
            var canvases = transform.GetComponentsInParent<Canvas>();
            if (canvases.Length > 0)
            {
                m_LastSortingLayerName = canvases[0].sortingLayerName;
                m_LastSortingOrder = transform.GetSiblingIndex();
            }

            mCanvas = gameObject.AddComponent<Canvas>();
            mCanvas.additionalShaderChannels = AdditionalCanvasShaderChannels.TexCoord1
                                               | AdditionalCanvasShaderChannels.TexCoord2
                                               | AdditionalCanvasShaderChannels.TexCoord3
                                               | AdditionalCanvasShaderChannels.Normal
                                               | AdditionalCanvasShaderChannels.Tangent;
        }
        else
        {
            mCanvas = gameObject.GetComponent<Canvas>();
            m_OverrideSorting = mCanvas.overrideSorting;
            m_LastSortingLayerName = mCanvas.sortingLayerName;
            m_LastSortingOrder = mCanvas.sortingOrder;
        }

        if (!m_HasCanvasRaycaster)
        {
            mGraphicRaycaster = gameObject.AddComponent<GraphicRaycaster>();
        }
    }

    public void SetSortingGroup(Transform target, string sortName, int order)
    {
        Init();

        Canvas targetCanvas = target.GetComponent<Canvas>();
        // When the target is another object, its Canvas state replaces what Init recorded. If the
        // target has no Canvas, m_HasCanvas becomes false, and ResetSortingGroup will destroy the
        // Canvas added below.
        if (targetCanvas != mCanvas)
        {
            m_HasCanvas = targetCanvas != null;
            if (m_HasCanvas)
            {
                m_OverrideSorting = targetCanvas.overrideSorting;
                m_LastSortingLayerName = targetCanvas.sortingLayerName;
                m_LastSortingOrder = targetCanvas.sortingOrder;
            }
        }
        mCanvas = targetCanvas;
        if (mCanvas == null)
        {
            mCanvas = target.gameObject.AddComponent<Canvas>();
        }
        mCanvas.overrideSorting = true;
        mCanvas.sortingLayerName = sortName;
        mCanvas.sortingOrder = order;
        
        // The target is also moved to the layer named UI, and ResetSortingGroup does not restore
        // its previous layer.
        target.gameObject.layer = LayerMask.NameToLayer("UI");
        m_HasTop = true;
    }
    
    public void ResetSortingGroup()
    {
        if ( !m_HasTop )
        {
            return;
        }

        if (!m_HasCanvasRaycaster && mGraphicRaycaster != null)
        {
            UnityEngine.Object.Destroy(mGraphicRaycaster);
            mGraphicRaycaster = null;
        }

        if (mCanvas != null)
        {
            mCanvas.overrideSorting = m_OverrideSorting;
            mCanvas.sortingLayerName = m_LastSortingLayerName;
            mCanvas.sortingOrder = m_LastSortingOrder;

            // A Canvas that was added is first returned to non-override sorting and then
            // destroyed.
            if (!m_HasCanvas)
            {
                mCanvas.overrideSorting = false;
                UnityEngine.Object.Destroy(mCanvas);
            }

            mCanvas = null;
        }
    }
}
