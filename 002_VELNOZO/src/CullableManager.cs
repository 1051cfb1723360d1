/*
 * Wraps a Unity CullingGroup for one camera. CullableObject components register, and the manager
 * copies their bounding spheres into a shared array whose indices follow the order of
 * m_CullableObjects; the group's visibility callbacks are routed back to the object at that index.
 * Init must run first, and until then register and unregister calls are ignored. Disabling the
 * manager pauses culling and shows every object, enabling it re-applies the group's current
 * visibility, and destroying it clears each object and disposes the group.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 坐骑物体剔除管理
/// 1 默认情况下， 物体不剔除
/// 2 开启相机坐骑裁剪
/// 3 开启坐骑物体裁剪
/// 
/// 3.1 添加进入Manager 以及设置参数
/// 3.2 对坐骑物体添加剔除脚本
/// </summary>
public class CullableManager : MonoBehaviour
{
    private CullingGroup m_CullingGroup;

    private List<CullableObject> m_CullableObjects = new List<CullableObject>();
    private BoundingSphere[] m_CachedSpheres;
    
    private float TestDistance = 10;
    private float TestDelay = 10;

    private bool TestCullable;

    //默认关闭
    protected float m_Distance = 10;
    //相机移动锁屏发生剔除, 加个临时锁定
    protected float m_Delay = 10;

    /// <summary>
    /// 初始化相机剔除
    /// </summary>
    public void Init(Camera camera, float disctance, int baseCnt = 500, float delay = 10)
    {
        m_CullingGroup = new CullingGroup();
        m_CullingGroup.targetCamera = camera;
        m_Distance = disctance;
        m_Delay = delay;
        // A single distance band at disctance; the reference point is the camera position at the
        // moment Init runs.
        m_CullingGroup.SetBoundingDistances(new float[] { disctance });
        m_CullingGroup.SetDistanceReferencePoint(camera.transform.position);
        m_CullingGroup.onStateChanged += OnStateChanged;
        m_CachedSpheres = new BoundingSphere[baseCnt];
    }

    /// <summary>
    /// 物体可见性发生改变回调
    /// </summary>
    /// <param name="evt"></param>
    private void OnStateChanged(CullingGroupEvent evt)
    {
        // evt.index is a position in m_CullableObjects; that mapping holds because every add or
        // remove rebuilds the sphere array in list order.
        if (evt.index < m_CullableObjects.Count)
        {
            m_CullableObjects[evt.index].OnVisibilityChanged((evt.isVisible));
        }
    }

    /// <summary>
    /// 添加物体进行剔除
    /// </summary>
    /// <param name="cullableObject"></param>
    public void RegisterObject(CullableObject cullableObject)
    {
        if (m_CullingGroup == null)
        {
            return;
        }
        
        // There is no duplicate check: registering the same object twice gives it two entries and
        // two spheres.
        m_CullableObjects.Add(cullableObject);
        cullableObject.SetVisibilityDelay(m_Delay, false);
        
        UpdateBoundingSpheres();
        // The new object is last in the list, so Count - 1 is its sphere index, and it receives
        // its starting visibility at once instead of waiting for a state change.
        cullableObject.OnVisibilityChanged(m_CullingGroup.IsVisible(m_CullableObjects.Count - 1));
    }

    /// <summary>
    /// 物体不是坐骑等状态, 取消物体剔除
    /// </summary>
    /// <param name="cullableObject"></param>
    public void UnregisterObject(CullableObject cullableObject)
    {
        if (m_CullingGroup == null)
        {
            return;
        }
        
        m_CullableObjects.Remove(cullableObject);
        UpdateBoundingSpheres();
    }


    /// <summary>
    /// 更新包围盒
    /// </summary>
    void UpdateBoundingSpheres()
    {
        // The array only grows, and then to the exact count. For example, 501 objects with the
        // default baseCnt of 500 replace it with a 501-entry array; later removals keep that size,
        // while SetBoundingSphereCount limits how many entries the group reads.
        if (m_CachedSpheres.Length < m_CullableObjects.Count)
        {
            m_CachedSpheres = new BoundingSphere[m_CullableObjects.Count];
        }

        for (int i = 0; i < m_CullableObjects.Count; i++)
        {
            m_CachedSpheres[i] = m_CullableObjects[i].GetBoundingSphere();
        }
        
        m_CullingGroup.SetBoundingSpheres(m_CachedSpheres);
        m_CullingGroup.SetBoundingSphereCount(m_CullableObjects.Count);
    }
    
    /// <summary>
    /// 禁用当前Manager, 清空物体
    /// 什么情况会导致剔除状态错乱?
    /// 摄像机移动锁屏产生剔除?
    /// </summary>
    void OnDisable()
    {
        if (m_CullingGroup != null)
        {
            m_CullingGroup.enabled = false;
            for (int i = 0; i < m_CullableObjects.Count; i++)
            {
                m_CullableObjects[i].PauseCullable();
            }
        }
    }

    void OnEnable()
    {
        if (m_CullingGroup != null)
        {
            m_CullingGroup.enabled = true;
            for (int i = 0; i < m_CullableObjects.Count; i++)
            {
                m_CullableObjects[i].OnVisibilityChanged(m_CullingGroup.IsVisible(i));
            }
        }
    }
    
    /// <summary>
    /// 场景退出
    /// </summary>
    void OnDestroy()
    {
        // ClearCulling(true) calls back into UnregisterObject, which removes the object from this
        // list, so the loop walks backwards and rechecks the index against the shrinking count.
        for (int i = m_CullableObjects.Count - 1; i >= 0; i--)
        {
            if (i < m_CullableObjects.Count)
            {
                m_CullableObjects[i].ClearCulling(true);
            }
        }
        
        m_CullableObjects.Clear();
        m_CachedSpheres = null;
        
        if (m_CullingGroup != null)
        {
            m_CullingGroup.Dispose();
            m_CullingGroup = null;
        }
    }
}
