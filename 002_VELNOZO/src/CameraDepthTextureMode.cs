/*
 * Holds a serialized depth texture mode and pushes it onto the Camera on this object at Start and
 * whenever the property is read or set; ExecuteAlways makes this run in the editor too.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteAlways]
public class CameraDepthTextureMode : MonoBehaviour
{
    [SerializeField]
    protected DepthTextureMode m_depthTextureMode;
    
    public Camera target;
    public DepthTextureMode CurCameraDepthTextureMode
    {
        get
        {
            // Reading the property re-applies the stored mode if the camera's own value has
            // drifted from it.
            if (target != null && target.depthTextureMode != m_depthTextureMode)
            {
                target.depthTextureMode = m_depthTextureMode;
            }
            return m_depthTextureMode;
        }
        set
        {
            // With no target the new value is dropped, not stored.
            if (target != null)
            {
                m_depthTextureMode = value;
                target.depthTextureMode = m_depthTextureMode;
            }
        }
    }

    void Start()
    {
        target = GetComponent<Camera>();
        if (target != null)
        {
            target.depthTextureMode = m_depthTextureMode;
        }
    }

}
