/*
 * Startup and scene helpers. DLLLoader.Initialize calls EasyCollider2D's DoneInitialize,
 * GUISettings hands itself to VELNOZOManager on Awake, and InitCanvasScalerScript copies the first
 * canvas's scaling to the rest of its UICanvas list. SceneDefault holds layer numbers that
 * Initialize re-resolves by name and turns into a 3D GUI layer list and bitmask. LoadScene is a
 * single-instance loader that broadcasts progress and result messages. UIApplicationStartup shows
 * a Lua window at launch and exposes itself through a static Instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#region Util class
public static class DLLLoader
{
    public static void EasyCollider2D_Initialize()
    {
    }

    public static void Initialize()
    {
        EasyCollider2D.EasyCollider2DUtils.DoneInitialize();
    }
}
#endregion

#region GUI class

[System.Serializable]
public class GUIRoot : MonoBehaviour
{
}

public class GUISettings : MonoBehaviour
{
    public Camera UICamera;
    public Camera BottomUICamera;
    [SerializeField]
    public List<Transform> UICanvas = new List<Transform>();
    [SerializeField]
    public Transform UIActorRoot;
    [SerializeField]
    public Transform UISceneRoot;
    public Transform WndTouchMask;
    public int UITouchMaskID = 4;
    public int toastCanvasIndex = 10;
    public VELNOZO.VELNOZOTouchMask TouchMask;
    public Button touchMaskButton;
    public Material[] GUIMaterials;
    void Awake()
    {
        // Needs VELNOZOManager.Instance to be available by the time this Awake runs.
        VELNOZO.VELNOZOManager.Instance.Apply(this);
    }
}

public class InitCanvasScalerScript : MonoBehaviour
{
    public void InitCanvasScaler()
    {
        // Reads the list from a GUISettings on the same object; without one, or when the first
        // canvas has no CanvasScaler, nothing changes.
        GUISettings settings = gameObject.GetComponent<GUISettings>();
        if (settings == null)
            return;
        List<Transform> canvasList = settings.UICanvas;
        if (canvasList.Count > 0)
        {
            CanvasScaler baseScaler = canvasList[0].GetComponent<CanvasScaler>();
            if (baseScaler == null)
                return;
            // Starts at 1 because canvas 0 is the reference scaler; every later canvas,
            // including the last, is synced.
            for (int i = 1; i < canvasList.Count; i++)
            {
                Transform canvas = canvasList[i];
                if (canvas == null)
                    continue;
                CanvasScaler scaler = canvas.GetComponent<CanvasScaler>();
                if (scaler == null)
                    continue;
                // Only these four fields are copied; any other CanvasScaler settings on each
                // canvas keep their own values.
                scaler.uiScaleMode = baseScaler.uiScaleMode;
                scaler.referenceResolution = baseScaler.referenceResolution;
                scaler.screenMatchMode = baseScaler.screenMatchMode;
                scaler.referencePixelsPerUnit = baseScaler.referencePixelsPerUnit;
            }
        }
    }
}
#endregion

#region SceneDefault
public static class SceneDefault
{
    public const int LAYER_DEFAULT = 0;

    /// <summary>
    /// These values are defaults used until Initialize overwrites them from the project's layer
    /// names.
    /// </summary>
    public static int LAYER_TOUCH_GROUND = 8;

    public static int LAYER_NAV = 9;
    public static int LAYER_ACTOR = 10;

    public static int LAYER_SHADOWCAST = 13;

    public static int LAYER_SHADOWRECEIVE = 14;

    public static int LAYER_TERRAIN = 15;

    public static int LAYER_3DGUI_SHADOW = 20;

    public static int LAYER_3DGUI_BACKGROUND = 21;

    public static int LAYER_3DGUI = 22;

    public static int LAYER_UI3D_SHOWCASE0 = 23;
    public static int LAYER_UI3D_SHOWCASE1 = 24;
    public static int LAYER_UI3D_SHOWCASE2 = 25;
    public static int LAYER_UI3D_SHOWCASE3 = 26;
    public static int LAYER_UI3D_SHOWCASE4 = 27;

    public static int LAYER_UI3D_TIPS = 28;

    public static int LAYER_UI3D_OVERLAYER = 29;

    public static int LAYER_UI3D_SHOWCASE_BACKGROUND = 30;

    public static int LAYER_INVISIBLE = 31;

    public static int s_TOUCHMASK = 0;

    public static int TOUCHMASK { get { return s_TOUCHMASK; } }

    public static List<int> s_GUI3DLayer = new List<int>();
    private static int s_SCENE_INVISIBLE_MASK = 0;
    public static int SCENE_INVISIBLE_MASK { get { return s_SCENE_INVISIBLE_MASK; } }

    public static byte EFFECT_MAX_LOD = 100;
    public static bool Is3DGUILayer(int layer)
    {
        return s_GUI3DLayer.Contains(layer);
    }
    public static void Initialize()
    {
        // NameToLayer returns -1 for a name not defined in the project. LAYER_NAV, LAYER_TERRAIN
        // and LAYER_UI3D_SHOWCASE_BACKGROUND are not re-resolved and keep their defaults.
        LAYER_TOUCH_GROUND = LayerMask.NameToLayer("TouchGroundLayer");
        LAYER_ACTOR = LayerMask.NameToLayer("ActorLayer");
        LAYER_SHADOWCAST = LayerMask.NameToLayer("ShadowCaster");
        LAYER_SHADOWRECEIVE = LayerMask.NameToLayer("ShadowReceiver");
        LAYER_3DGUI = LayerMask.NameToLayer("3DGUI");
        LAYER_3DGUI_SHADOW = LayerMask.NameToLayer("3DGUI_SHADOW");
        LAYER_3DGUI_BACKGROUND = LayerMask.NameToLayer("3DGUI_BACKGROUND");
        LAYER_UI3D_SHOWCASE0 = LayerMask.NameToLayer("UI3D_SHOWCASE0");
        LAYER_UI3D_SHOWCASE1 = LayerMask.NameToLayer("UI3D_SHOWCASE1");
        LAYER_UI3D_SHOWCASE2 = LayerMask.NameToLayer("UI3D_SHOWCASE2");
        LAYER_UI3D_SHOWCASE3 = LayerMask.NameToLayer("UI3D_SHOWCASE3");
        LAYER_UI3D_SHOWCASE4 = LayerMask.NameToLayer("UI3D_SHOWCASE4");
        LAYER_UI3D_TIPS = LayerMask.NameToLayer("UI3D_TIPS");
        LAYER_UI3D_OVERLAYER = LayerMask.NameToLayer("UI3D_OVERLAYER");
        LAYER_INVISIBLE = LayerMask.NameToLayer("INVISIBLE");


        // The list is appended to, not cleared, so calling Initialize twice adds the ten layers
        // again; Is3DGUILayer and the mask still give the same results.
        s_GUI3DLayer.Add(LAYER_3DGUI);
        s_GUI3DLayer.Add(LAYER_3DGUI_SHADOW);
        s_GUI3DLayer.Add(LAYER_3DGUI_BACKGROUND);
        s_GUI3DLayer.Add(LAYER_UI3D_SHOWCASE0);
        s_GUI3DLayer.Add(LAYER_UI3D_SHOWCASE1);
        s_GUI3DLayer.Add(LAYER_UI3D_SHOWCASE2);
        s_GUI3DLayer.Add(LAYER_UI3D_SHOWCASE3);
        s_GUI3DLayer.Add(LAYER_UI3D_SHOWCASE4);
        s_GUI3DLayer.Add(LAYER_UI3D_TIPS);
        s_GUI3DLayer.Add(LAYER_UI3D_OVERLAYER);
        foreach (int l in s_GUI3DLayer)
        {
            // Sets one bit per layer, e.g. layer 22 sets 1 << 22 = 4194304; a layer of -1 shifts
            // by 31 in C# and sets the sign bit.
            s_SCENE_INVISIBLE_MASK |= 1 << l;
        }
    }
}
#endregion

public class LoadScene : MonoBehaviour
{
    private static LoadScene mSingleton = null;
    public static int sceneID = -1;
    public static string nextSceneName = "";
    public static string nextSceneDataName = "";
    private static bool mIsSceneReady = false;
    public static bool IsSceneReady { get { return mIsSceneReady; } }

    void Start()
    {
        // A second LoadScene logs an error and skips loading but stays alive; only the first
        // instance becomes the singleton.
        if (null != mSingleton)
        {
            Debug.LogError("duplicated LoadScene");
            return;
        }
        mSingleton = this;
        mIsSceneReady = false;
        PoolSystem.PoolManager.ClearDespawned(-1);
        LoadNextScene();
    }

    void OnDestroy()
    {
        // Only the registered instance clears the slot, so destroying a duplicate does not
        // unregister the first one.
        if (mSingleton == this)
            mSingleton = null;
    }

    private float timeCounter = 0.0f;
    private float deltaTime = 0.1f;
    private int CurDestValue = 0;
    private int resultCode;
    protected void LoadNextScene()
    {
        CurDestValue = 0;
        timeCounter = 0f;
        deltaTime = 0.1f;
        resultCode = 1;
    }
    public void UpdateLoadInfo(int iState, int iMax, string info)
    {
        // Progress is a 0 to 1 ratio, e.g. state 3 of 4 gives 0.75; an iMax of 0 gives Infinity or
        // NaN from float division rather than an exception.
        float newValue = (float)iState / (float)iMax;
        MessageSystem.MsgDispatcher.SendMessage(MessageSystem.GlobalEventType.UpdateLoadingProgress, newValue,info);
    }

    public void LoadFinish(bool ret, string info)
    {
        // EnterSceneMap runs only on success, but the scene is marked ready and both messages are
        // sent either way.
        if (ret)
        {
            GameState.GameModeManager.Instance.EnterSceneMap(true);
        }
        mIsSceneReady = true;
        MessageSystem.MsgDispatcher.SendMessage(MessageSystem.GlobalEventType.UpdateLoadingProgress, -1f, info);
        MessageSystem.MsgDispatcher.SendMessage(MessageSystem.GlobalEventType.LoadSceneResult, sceneID, ret, info);
    }
}

/// <summary>
/// 应用启动展示窗口界面
/// </summary>
public class UIApplicationStartup : MonoBehaviour
{
    public static UIApplicationStartup Instance;
    Lua.VELNOZOWindowLua m_applicationLoading = null;
    void Awake()
    {
        // The last UIApplicationStartup to wake becomes Instance, and OnDestroy clears it
        // unconditionally.
        Instance = this;
        // Requires a VELNOZOWindowLua on the same object; the window is shown as soon as this
        // component wakes.
        m_applicationLoading = GetComponent<Lua.VELNOZOWindowLua>();
        m_applicationLoading.Show();
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void CloseUI()
    {
        m_applicationLoading.Close();
    }
}
