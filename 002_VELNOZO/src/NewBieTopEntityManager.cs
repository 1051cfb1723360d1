/*
 * 指引显示顶层物体(如果是3D物体需修改，此处暂时未实现3D指引)
 */

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps a pool of NewBieTopEntityComponent objects keyed by target transform, plus one overlay
/// camera that renders only UseLayer on top of a single target camera. While the overlay exists,
/// the target camera's mask has that layer removed. AddTransform sets up the camera on first use;
/// Release removes every target, then restores the target camera and destroys the overlay.
/// </summary>
public class NewBieTopEntityManager:MonoBehaviour
{
    public int Depth;//层级
    public int UseLayer;//使用的层级
    private Queue<NewBieTopEntityComponent> mComponentQueue = new Queue<NewBieTopEntityComponent>();//池子
    private Dictionary<Transform,NewBieTopEntityComponent> mUseComponentList = new Dictionary<Transform, NewBieTopEntityComponent>();//使用池子

    protected Camera m_Camera;//使用层级对应的摄像机
    protected Camera m_TargetCamera;//指引层级对应摄像机

    protected bool m_NeedReset;
    protected bool m_isEnableLayer;
    
    /// <summary>
    /// 创建使用的摄像机
    /// </summary>
    /// <param name="camera"></param>
    private void CreateCamera(Camera camera)
    {
        // A different camera arriving while one is active logs an error and releases everything.
        // m_TargetCamera then ends null, so the calling AddTransform returns without adding, and
        // only a later call adopts the new camera.
        if ( m_TargetCamera && m_TargetCamera.GetInstanceID() != camera.GetInstanceID())
        {
            Debug.LogErrorFormat("指引不同控件只能同时使用一个摄像机");
            Release();
            return;
        }

        if (m_TargetCamera != null)
        {
            return;
        }
        
        m_NeedReset = true;
        m_TargetCamera = camera;

        GameObject go;
        if (m_Camera == null)
        {
            go = new GameObject("3dCamera");
            go.transform.SetParent(transform);
            m_Camera = go.AddComponent<Camera>();
        }
        else
        {
            go = m_Camera.gameObject;
        }
        
        m_Camera.depth = Depth;
        // Clearing depth only leaves in place the colour drawn by cameras rendered earlier, and
        // the overlay's Depth decides where it falls in that order.
        m_Camera.clearFlags = CameraClearFlags.Depth;
        //使用层级
        int cullingMask = (1 << UseLayer);
        //赋值摄像机使用的遮罩值
        m_Camera.cullingMask = cullingMask;
        //关闭目标摄像机使用的遮罩值
        m_isEnableLayer = (camera.cullingMask & cullingMask) != 0;
        
        // For example, UseLayer 5 gives mask 32. m_isEnableLayer records whether the target camera
        // had bit 32 before this line clears it, so ResetCamera restores the bit only in that
        // case.
        camera.cullingMask &= ~cullingMask;
        
        //赋值摄像机参数
        m_Camera.sensorSize = camera.sensorSize;
        // Projection, clip planes and viewport are copied once here; later changes to the target
        // camera are not mirrored.
        m_Camera.orthographicSize = camera.orthographicSize;
        m_Camera.orthographic = camera.orthographic;
        m_Camera.farClipPlane = camera.farClipPlane;
        m_Camera.nearClipPlane = camera.nearClipPlane;
        m_Camera.pixelRect = camera.pixelRect;
        m_Camera.fieldOfView = camera.fieldOfView;
        m_Camera.transparencySortMode = camera.transparencySortMode;
        m_Camera.transparencySortAxis = camera.transparencySortAxis;
        
        // The camera object is parented to this manager, so scale is copied as a local value and
        // position and rotation in world space.
        go.transform.position = camera.gameObject.transform.position;
        go.transform.localScale = camera.transform.localScale;
        go.transform.rotation = camera.transform.rotation;
    }

    /// <summary>
    /// 重置摄像机
    /// </summary>
    private void ResetCamera()
    {
        if (!m_NeedReset)
        {
            return;
        }
        
        //还原竖销使用的掩码
        m_NeedReset = false;
        
        //关闭摄像机使用的遮罩值
        int cullingMask = (1 << UseLayer);
        if (m_isEnableLayer &&
            m_TargetCamera != null &&
            (m_TargetCamera.cullingMask & cullingMask) == 0)
        {
            // The bit is known to be clear here, so adding it equals OR-ing it in.
            m_TargetCamera.cullingMask += cullingMask;
        }
        
        m_TargetCamera = null;

        if (m_Camera != null)
        {
            // The overlay object is destroyed, so the next CreateCamera builds a new one.
            Object.Destroy(m_Camera.gameObject);
        }
        m_Camera = null;
    }


    /// <summary>
    /// 添加需要处理的物体层级
    /// </summary>
    /// <param name="trans"></param>
    public void AddTransform(Transform trans, Camera camera)
    {
        if (trans == null ||
            camera == null)
        {
            return;
        }

        CreateCamera(camera);
        if (m_TargetCamera == null)
        {
            return;
        }
        NewBieTopEntityComponent component;
        // A transform already in use is left as it is, so adding it twice does not reinitialise
        // it.
        if (!mUseComponentList.TryGetValue(trans, out component))
        {
            component = GetEntityComponent(trans);
            mUseComponentList.Add(trans,component);
            component.InitTransform(trans,UseLayer);
        }
    }

    private NewBieTopEntityComponent GetEntityComponent(Transform trans)
    {
        if (mComponentQueue.Count > 0)
        {
            return mComponentQueue.Dequeue();
        }        
        else
        {
            return new NewBieTopEntityComponent();
        }
    }

    /// <summary>
    /// 移除指定物体的层级
    /// </summary>
    /// <param name="trans"></param>
    public void RemoveTransform(Transform trans)
    {
        // Returns early once the overlay camera is gone, which is why Release removes targets
        // before calling ResetCamera.
        if (m_Camera == null ||
            trans == null)
        {
            return;
        }
        
        NewBieTopEntityComponent component;
        if (mUseComponentList.TryGetValue(trans, out component))
        {
            // The component is reset before it goes back to the pool, so a dequeued one holds no
            // target.
            component.Release();
            mComponentQueue.Enqueue(component);
            mUseComponentList.Remove(trans);
        }
    }

    /// <summary>
    /// 释放使用层级
    /// </summary>
    public void Release()
    {
        // Keys are copied first because RemoveTransform deletes from the dictionary being walked.
        var arr = new List<Transform>(mUseComponentList.Keys);
        if (arr.Count > 0)
        {
            for (int i = arr.Count - 1; i >= 0; i--)
            {
                RemoveTransform(arr[i]);
            }
        }
        
        ResetCamera();
    }
}
