/*
 * Enables or disables every GraphicRaycaster on this object and on all its descendants, so a whole
 * menu can stop or resume taking clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//用于菜单，动态控制Graphic点击
public class UIGRControl : MonoBehaviour
{
    public void SetGraphicRaycasterActive(bool bActive)
    {
        // Calls with the current state return early. The state starts as true, so a first call
        // with true does nothing, even if raycasters were disabled elsewhere.
        if (m_IsActive == bActive)
        {
            return;
        }

        m_IsActive = bActive;
        SetGRActive(transform, bActive);
    }

    private void SetGRActive(Transform tran, bool bActive)
    {
        var gr = tran.GetComponent<GraphicRaycaster>();
        if (gr != null)
        {
            gr.enabled = bActive;
        }

        for (int i = 0, iMax = tran.childCount; i < iMax; ++i)
        {
            var trans = tran.GetChild(i);
            SetGRActive(trans, bActive);
        }
    }

    private bool m_IsActive = true;
}
