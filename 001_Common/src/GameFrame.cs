/*
 * Static holder for process-wide state: quit flags, a UI camera, a UI scene camera, and a main
 * logic camera that a temporary camera can override. Each camera setter caches a has-flag from a
 * null check, and the getters and helpers read those flags instead of testing the camera again.
 * MainLogicCamera and SetTempMainLogicCamera keep the enabled states in step. While a temporary
 * camera is set, the main logic camera is kept disabled, and clearing the temporary camera enables
 * it again.
 */
using UnityEngine;

using Common;

public static class GameFrame
{


    public static bool IsAppQuitted { get; set; }
    public static bool IsLuaQuitted { get; set; }
    /// <summary>
    /// True once either the application or the Lua side has been marked as quit.
    /// </summary>
    public static bool IsQuitted
    {
        get { return IsAppQuitted || IsLuaQuitted; }
    }
    static Camera _uiCamera = null;


 
 
    static bool m_HasUISceneCamera;
    static Camera m_UISceneCamera;


    static bool m_HasMainLogicCamera;
    static bool m_EnableTempCamera;
    static Camera m_TempMainCamera;
    static Camera m_MainLogicCamera;
    public static Camera MainLogicCamera
    {
        // Priority is the temporary camera, then the assigned main logic camera, then Camera.main
        // when neither is set.
        get
        {
            if (m_EnableTempCamera)
                return m_TempMainCamera;
            if (m_HasMainLogicCamera)
                return m_MainLogicCamera;
            else
                return Camera.main;
        }
        set
        {
            m_MainLogicCamera = value;
            m_HasMainLogicCamera = m_MainLogicCamera != null;

            // A camera assigned while a temporary one is active is disabled at once and stays so
            // until SetTempMainLogicCamera(null) enables it.
            if (m_EnableTempCamera)
            {
                if (m_HasMainLogicCamera)
                    m_MainLogicCamera.enabled = false;
            }
            else
            {
                if (m_HasMainLogicCamera)
                    m_MainLogicCamera.enabled = true;
            }

        }
    }

    public static void SetTempMainLogicCamera(Camera camera)
    {
        m_TempMainCamera = camera;
        if (m_TempMainCamera == null)
        {
            m_EnableTempCamera = false;
            if (m_HasMainLogicCamera)
                m_MainLogicCamera.enabled = true;
        }
        else
        {

            m_EnableTempCamera = true;
            if (m_HasMainLogicCamera)
                m_MainLogicCamera.enabled = false;
        }
    }



    public static Camera UISceneCamera
    {
        get
        {
            return m_UISceneCamera;
        }
        set
        {
            m_UISceneCamera = value;
            m_HasUISceneCamera = m_UISceneCamera != null;
        }
    }

    public static bool hasUISceneCamera { get { return m_HasUISceneCamera; } }

    public static bool HasMapLogicCamera { get { return m_HasMainLogicCamera || m_EnableTempCamera; } }
    public static bool hasUICamera { get; private set; }
    public static Camera UICamera
    {
        get
        {
            return _uiCamera;
        }
        set
        {
            _uiCamera = value;
            hasUICamera = _uiCamera != null;
        }
    }

    public static bool enableMainCamera
    {
        get
        {
            return m_HasMainLogicCamera && m_MainLogicCamera.enabled;
        }
        set
        {
            if (m_HasMainLogicCamera)
                m_MainLogicCamera.enabled = value;
        }
    }

    /// <summary>
    /// Ignores the temporary camera and Camera.main, falls back to the UI scene camera, and returns
    /// false with null when neither is set.
    /// </summary>
    public static bool GetActiveMainCamera(out Camera foundCamera)
    {
        if (m_HasMainLogicCamera)
        {
            foundCamera = m_MainLogicCamera;
            return true;
        }
        if (hasUISceneCamera)
        {
            foundCamera = UISceneCamera;
            return true;
        }

        foundCamera = null;
        return false;
    }

    public static IGameApplicationEvent eventHandler { get; set; }
    


}
