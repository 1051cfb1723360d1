/*
 * Per-object side of the culling system. It toggles a MeshRenderer's enabled flag in response to
 * visibility reports from CullableManager, showing the mesh immediately but hiding it only after
 * the delay counted in Update when one is set. The expected order is SetCullableManager, then
 * StartCulling, which registers with the manager. ClearCulling unregisters and resets all state,
 * and it also runs on destroy.
 */
using UnityEngine;

/// <summary>
/// 坐骑物体剔除计算
/// 剔除范围计算是该物体MeshRenderer的最长距离
/// </summary>
public class CullableObject : MonoBehaviour
{
    /// <summary>
    /// 物体MeshRenderer
    /// </summary>
    protected MeshRenderer m_MeshObject;

    /// <summary>
    /// 物体的包围盒
    /// </summary>
    private BoundingSphere m_BoundingSphere;
    
    /// <summary>
    /// 裁剪的管理组件
    /// </summary>
    private CullableManager m_CullableManager;

    private bool m_EnbaleCullable;

    private float m_Delay;
    private float m_CurrentDelay;
    private bool m_NeedChangeVisable;
    
    private bool m_VisableStatue = true;

    /// <summary>
    /// Update runs only while the component is enabled and m_EnbaleCullable is set; it counts the
    /// pending hide delay and copies the transform position into the sphere.
    /// </summary>
    void Update()
    {
        if (!m_EnbaleCullable)
        {
            return;
        }

        if (m_NeedChangeVisable)
        {
            if (m_Delay > 0)
            {
                m_CurrentDelay += Time.deltaTime;
                if (m_CurrentDelay >= m_Delay)
                {
                    UpdateObjectActive();
                }
            }
            else
            {
                UpdateObjectActive();
            }
        }
        
        if (m_BoundingSphere.position != transform.position)
        {
            m_BoundingSphere.position = transform.position;
        }
    }

    void OnDestroy()
    {
        ClearCulling();
    }

    /// <summary>
    /// 剔除状态发生改变
    /// </summary>
    /// <param name="isVisible"></param>
    public void OnVisibilityChanged(bool isVisible)
    {
        if (m_MeshObject == null)
        {
            return;
        }

        m_VisableStatue = isVisible;
        m_CurrentDelay = 0;
        // Nothing is pending when the renderer already matches. For example, hidden and then
        // reported visible again before the delay ends, the renderer is still enabled, so the
        // pending hide is cancelled.
        m_NeedChangeVisable = CheckNeedRefreshVisable(isVisible);

        if (!m_NeedChangeVisable)
        {
            return;
        }
        
        if (m_Delay <= 0)
        {
            UpdateObjectActive();
        }
        else
        {
            // With a positive delay only showing is immediate; hiding is left to Update once
            // m_CurrentDelay reaches m_Delay.
            if (isVisible)
            {
                UpdateObjectActive();
            }
        }
    }

    /// <summary>
    /// 更新显隐状态
    /// </summary>
    private void UpdateObjectActive()
    {
        m_CurrentDelay = 0;
        m_NeedChangeVisable = false;
        SetMeshObjectActive(m_VisableStatue);
    }

    /// <summary>
    /// 暂停剔除
    /// </summary>
    public void PauseCullable()
    {
        // Forces the renderer on and drops any pending change.
        m_VisableStatue = true;
        UpdateObjectActive();
    }
    

    /// <summary>
    /// 设置物体显隐
    /// </summary>
    public void SetMeshObjectActive(bool isVisible)
    {
        if (m_MeshObject != null)
        {
            m_MeshObject.enabled = isVisible;
        }
    }

    /// <summary>
    /// 检查显隐状态改变
    /// </summary>
    /// <param name="isVisible"></param>
    /// <returns></returns>
    private bool CheckNeedRefreshVisable(bool isVisible)
    {
        if (m_MeshObject == null)
        {
            return false;
        }
        
        return m_MeshObject.enabled != isVisible;
    }

    /// <summary>
    /// 返回当前物体的包围盒
    /// </summary>
    /// <returns></returns>
    public BoundingSphere GetBoundingSphere()
    {
        // Reads m_MeshObject, so it depends on StartCulling having run.
        m_BoundingSphere.radius = GetLongestDistance(m_MeshObject.bounds);
        return m_BoundingSphere;
    }

    /// <summary>
    /// 配置剔除延迟
    /// </summary>
    /// <param name="delay"></param>
    public void SetVisibilityDelay(float delay, bool refresh = false)
    {
        m_CurrentDelay = 0;
        // A random 0 to 5 seconds is added per object, so a delay of 10 becomes somewhere between
        // 10 and 15 and objects do not all hide on the same frame.
        m_Delay = delay + Random.Range(0f, 5f);

        if (refresh && m_NeedChangeVisable)
        {
            UpdateObjectActive();
        }
    }

    /// <summary>
    /// 计算包围盒范围
    /// </summary>
    /// <param name="bounds"></param>
    /// <returns></returns>
    private float GetLongestDistance(Bounds bounds)
    {
        // This is the distance from the centre to the centre plus half the size, which is half the
        // box diagonal. For example, size (2, 2, 1) gives |(1, 1, 0.5)| = 1.5.
        Vector3 min = bounds.center;
        Vector3 max = bounds.size;
        Vector3 radiu = min + max / 2;
        return Vector3.Distance(min, radiu);
    }

    /// <summary>
    /// 设置当前物体剔除管理
    /// </summary>
    /// <param name="manager"></param>
    public void SetCullableManager(CullableManager manager)
    {
        m_CullableManager = manager;
        // The component stays disabled until StartCulling enables it.
        enabled = false;
    }

    /// <summary>
    /// 注销物体剔除
    /// </summary>
    public void ClearCulling(bool active = false)
    {
        if (active)
        {
            SetMeshObjectActive(true);
        }

        m_CurrentDelay = 0;
        m_CullableManager?.UnregisterObject(this);
        m_CullableManager = null;
        m_EnbaleCullable = false;
        m_NeedChangeVisable = false;
        m_VisableStatue = true;
        m_MeshObject = null;
        enabled = false;
    }

    /// <summary>
    /// 使能物体剔除
    /// </summary>
    public void StartCulling(MeshRenderer meshRenderer)
    {
        m_CurrentDelay = 0;
        m_MeshObject = meshRenderer;
        m_EnbaleCullable = true;
        m_NeedChangeVisable = false;
        m_VisableStatue = true;
        enabled = true;
        
        //使能的时候可以默认添加到管理中
        m_CullableManager?.RegisterObject(this);
    }
}
