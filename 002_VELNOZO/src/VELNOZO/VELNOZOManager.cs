/*
 * Keeps a single scene-wide UI hub that decides which canvas a UI object is parented to, spawns
 * toast, notify and error-box popups on a default canvas, switches the cameras used by the UI and
 * scene canvases, and passes window masking on to the VELNOZOMaskManager singleton. Until Apply
 * receives a GUISettings object, canvas lookups ignore their index and return defaultCanvas. Apply
 * moves the settings object's children under this manager, merges its canvas list, appends
 * defaultCanvas, and takes over its camera and touch mask; after that, index lookups use the
 * UICanvas list. Error boxes for log messages depend on a LogType bit flag that
 * RegisterShowErrorBox uses to subscribe to Application.logMessageReceived.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Common;

namespace VELNOZO
{
    public class VELNOZOManager : MonoBehaviour
    {
        /// <summary>
        /// Awake sets this to the most recently awakened manager, and Apply reparents under
        /// Instance.transform, so Apply has to run after Awake.
        /// </summary>
        public static VELNOZOManager Instance;

        public Camera UICamera;

        /// <summary>
        /// While true, SetUICamera ignores all requests; BlockUICamera sets it.
        /// </summary>
        public bool m_BlockUICamera = false;

        public Canvas sceneCanvas;

        public Camera BottomUICamera;


        [SerializeField] public GameObject ToastPrefab;
        [SerializeField] public GameObject NotifyPrefab;
        [SerializeField] public GameObject ErrorBoxPrefab;
        private Transform this_transform;
        [SerializeField] public Transform UIActorRoot;

        public Transform WndTouchMask;

        public VELNOZOTouchMask m_TouchMask;

        [SerializeField]
        public List<Transform> UICanvas = new List<Transform>();
        public Canvas defaultCanvas;

        /// <summary>
        /// Awake copies the x and y of defaultCanvas's local scale into this; it stays (1,1) until
        /// then.
        /// </summary>
        private Vector2 mCanvasScaleValue = Vector2.one;

        public Vector2 CanvasScaleValue
        {
            get
            {
                return mCanvasScaleValue;
            }
        }

        /// <summary>
        /// Only the end of Apply sets this to true; until then AddUIToCanvas and GetUICanvas ignore
        /// their index and use defaultCanvas.
        /// </summary>
        protected bool m_IsSettingLoaded = false;

        public int UITouchMaskID = 4;
        public int toastCanvasIndex = 10;

        /// <summary>
        /// Bit n set means a log message whose LogType has numeric value n opens an error box; with
        /// Unity's enum, a flag of 1 covers Error (0) only, and 17 covers Error and Exception (4).
        /// </summary>
        private int m_ErrorBoxLogTypeFlag = 0;

        private void Awake()
        {
            Instance = this;
            // defaultCanvas is dereferenced here, so it must already be assigned on the component
            // when Awake runs.
            mCanvasScaleValue = defaultCanvas.GetComponent<RectTransform>().localScale;
        }

        void Start()
        {
            this_transform = transform;
        }

        public void Initialize()
        {

        }

        public void SetTouchActive(bool active)
        {
            // The mask is switched the opposite way to the argument: SetTouchActive(true) hides
            // the mask object, and false shows it.
            m_TouchMask.gameObject.SetActive(!active);
        }

        /// <summary>
        /// Holds the camera last passed to SetSceneCanvasCamera, so RestoreSceneCanvasCamera can
        /// undo SetTempSceneCanvasCamera.
        /// </summary>
        private Camera m_worldCamera;

        public void RegisterShowErrorBox(int flag)
        {
            // Passing the current flag again returns at once, so the subscription is not touched.
            if (m_ErrorBoxLogTypeFlag == flag)
                return;

            m_ErrorBoxLogTypeFlag = flag;
            if (flag > 0)
            {
                // Removing before adding keeps one subscription when the flag changes between two
                // positive values, for example from 1 to 17.
                Application.logMessageReceived -= ShowErrorBox;
                Application.logMessageReceived += ShowErrorBox;
            }
            else
            {
                // A zero or negative flag unsubscribes, but the value is still stored.
                Application.logMessageReceived -= ShowErrorBox;
            }
        }

        /// <summary>
        /// The toast goes on top of defaultCanvas. delay is handed to VELNOZOToast, 3 seconds unless
        /// given.
        /// </summary>
        public void ShowToast(string text, float delay = 3.0f)
        {
            GameObject go = Instantiate(ToastPrefab);
            go.GetComponent<VELNOZOTextArea>().Content = text;
            go.transform.SetParent(defaultCanvas.transform, false);
            // As the last sibling it draws above every earlier child of the canvas.
            go.transform.SetAsLastSibling();
            go.GetComponent<VELNOZOToast>().delay = delay;
        }

        public Component GetCustomComponent(System.Object gameObject , string componentType)
        {
            // The argument is cast to GameObject, so any other object type throws; the component
            // is looked up by its type name string.
            return ((GameObject) gameObject).GetComponent(componentType);
        }

        public void ShowNotify(string text)
        {
            GameObject go = Instantiate(NotifyPrefab);
            go.GetComponent<VELNOZOTextArea>().Content = text;
            go.transform.SetParent(defaultCanvas.transform, false);
            go.transform.SetAsLastSibling();
        }

        public void ShowErrorBox(string condition, string stackTrace, LogType type)
        {
            // Example: with flag 16, a LogType.Exception (4) message gives 1<<4 = 16, the AND is
            // nonzero and a box opens; a Warning (2) gives 4, the AND is zero and nothing happens.
            if ((m_ErrorBoxLogTypeFlag & (1 << (int)type)) != 0)
            {
                var logstr = $"[{type}]:{condition}\r\n{stackTrace}";
                var errorBox = Instantiate(ErrorBoxPrefab.gameObject);
                errorBox.GetComponentInChildren<VELNOZOTextArea>().Content = logstr;
                errorBox.transform.SetParent(defaultCanvas.transform, false);
                errorBox.transform.SetAsLastSibling();
                // A vertical normalized position of 1 scrolls the box to the top, so the start of
                // the message is visible first.
                errorBox.GetComponentInChildren<ScrollRect>().normalizedPosition = new Vector2(0, 1);
            }
        }

        public void ShowErrorBox(string mesg)
        {
            // Unlike the log overload, this one does not check m_ErrorBoxLogTypeFlag and always
            // opens a box.
            var logstr = $"[Server error!]:\r\n{mesg}";
            var errorBox = Instantiate(ErrorBoxPrefab.gameObject);
            errorBox.GetComponentInChildren<VELNOZOTextArea>().Content = logstr;
            errorBox.transform.SetParent(defaultCanvas.transform, false);
            errorBox.transform.SetAsLastSibling();
            errorBox.GetComponentInChildren<ScrollRect>().normalizedPosition = new Vector2(0, 1);
        }


        public void AddUIToCanvas(Transform ui, int index)
        {
            if (!m_IsSettingLoaded)
            {
                ui.SetParent(defaultCanvas.transform, false);
                return;
            }
            // An index of -1, or one equal to or greater than UICanvas.Count, parents the object
            // under this manager's own transform instead of a canvas.
            Transform parent = this.transform;
            if (index >= 0 && index < UICanvas.Count)
            {
                parent = UICanvas[index];
            }
            ui.SetParent(parent, false);
        }

        public Transform GetUICanvas(int index, string windowName = null)
        {
            if (!m_IsSettingLoaded)
            {
                return defaultCanvas.transform;
            }
            // Uses the same selection rules as AddUIToCanvas, so both methods agree on which
            // parent an index maps to.
            Transform parent = this.transform;
            if (index >= 0 && index < UICanvas.Count)
            {
                parent = UICanvas[index];
            }
            return parent;
        }


        public void SetUIActorActive(bool value)
        {
            if (UIActorRoot == null)
            {
                Debug.LogWarning("UI Actor Root is null");
                return;
            }

            // SetActive is called only when the state actually changes.
            if (UIActorRoot.gameObject.activeSelf != value)
            {
                UIActorRoot.gameObject.SetActive(value);
            }
        }

        public void SetCanvasCameraToBottom(Canvas canvas)
        {
            // Unity's bool conversion skips a null or destroyed canvas; otherwise the canvas
            // switches to camera-space rendering through UICamera.
            if (canvas)
            {
                canvas.renderMode = RenderMode.ScreenSpaceCamera;
                canvas.worldCamera = UICamera;
            }
        }

        public int MaskWindow(int maskValue)
        {
            // All four mask and unmask overloads pass their arguments straight to the shared
            // VELNOZOMaskManager and return its result unchanged.
            return SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.MaskWindow(maskValue);
        }

        public int MaskWindow(params GUIWindowType[] windiowType)
        {
            return SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.MaskWindow(windiowType);
        }

        public void UnMaskWindow(int unMaskValue)
        {
            SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.UnMaskWindow(unMaskValue);
        }

        public void UnMaskWindow(params GUIWindowType[] windiowType)
        {
            SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.UnMaskWindow(windiowType);
        }

        public void MaskTargetWindow(GameObject go, int uiLayer)
        {
            if (go != null)
            {
                // GetComponentsInChildren includes go's own Canvas and, by default, leaves out
                // inactive children, so inactive canvases keep their layer and raycaster.
                var canvases = go.GetComponentsInChildren<Canvas>();
                if (canvases != null)
                {
                    for (var i = 0; i < canvases.Length; i++)
                    {
                        var ca = canvases[i];
                        ca.gameObject.layer = uiLayer;
                        var gr = ca.gameObject.GetComponent<GraphicRaycaster>();
                        // A disabled GraphicRaycaster stops that canvas from taking pointer
                        // raycasts, so its buttons ignore clicks.
                        if (gr != null)
                            gr.enabled = false;
                    }
                }
            }
        }

        public void UnMaskTargetWindow(GameObject go, int uiLayer)
        {
            if (go != null)
            {
                var canvases = go.GetComponentsInChildren<Canvas>();
                if (canvases != null)
                {
                    for (var i = 0; i < canvases.Length; i++)
                    {
                        var ca = canvases[i];
                        // The caller passes the layer to return to; this method re-enables
                        // raycasters that MaskTargetWindow turned off.
                        ca.gameObject.layer = uiLayer;
                        var gr = ca.gameObject.GetComponent<GraphicRaycaster>();
                        if (gr != null)
                            gr.enabled = true;
                    }
                }
            }
        }

        public void SetCanvasCamera(GameObject canvasGameObject)
        {
            if (canvasGameObject != null)
            {
                var canvas = canvasGameObject.GetComponent<Canvas>();
                if (canvas != null)
                {
                    // Only worldCamera changes here; renderMode is left as it is, unlike
                    // SetCanvasCameraToBottom.
                    canvas.worldCamera = UICamera;
                }
            }
        }

        public void BlockUICamera(bool block)
        {
            m_BlockUICamera = block;
        }

        public void SetUICamera(bool enable)
        {
            if (!m_BlockUICamera)
            {
                // A request made while blocked is dropped and is not replayed after
                // BlockUICamera(false).
                UICamera.enabled = enable;
            }
        }

        public void SetSceneCanvasCamera(Camera camera)
        {
            m_worldCamera = camera;
            if (sceneCanvas != null)
            {
                sceneCanvas.worldCamera = camera;
            }
        }

        public void SetTempSceneCanvasCamera(Camera camera)
        {
            // m_worldCamera is left untouched, so RestoreSceneCanvasCamera returns to the last
            // camera set through SetSceneCanvasCamera.
            if (sceneCanvas != null)
            {
                sceneCanvas.worldCamera = camera;
            }
        }

        public void RestoreSceneCanvasCamera()
        {
            SetSceneCanvasCamera(m_worldCamera);
        }

        public Transform GetSceneCanvasCamera()
        {
            if (sceneCanvas != null)
            {
                // sceneCanvas must already have a worldCamera, because its transform is read
                // directly.
                return sceneCanvas.worldCamera.transform;
            }
            return null;
        }

        public Canvas GetCanvasCamera(int index)
        {
            // Index 0 is accepted here, while GetRenderLayerName ignores it.
            if (index < UICanvas.Count && index >= 0)
            {
                return UICanvas[index].GetComponent<Canvas>();
            }
            return null;
        }

        public void Apply(GUISettings settings)
        {
            // The children are collected first because reparenting them one by one lowers
            // settings.transform.childCount and moves the indices during the loop.
            List<Transform> childs = new List<Transform>();
            Transform p = Instance.transform;
            for (int i = 0; i < settings.transform.childCount; ++i)
            {
                childs.Add(settings.transform.GetChild(i));
            }
            foreach (var transItem in childs)
            {
                transItem.SetParent(p, false);
            }

            // Example: with 3 current entries and 5 in settings where entry 1 is null, entries 0
            // and 2 are replaced, entry 1 is kept, and entries 3 and 4 are appended.
            for (int i = 0; i < settings.UICanvas.Count; ++i)
            {
                var trans = settings.UICanvas[i];
                if (trans == null)
                    continue;
                if (i >= UICanvas.Count)
                {
                    UICanvas.Add(trans);
                }
                else
                {
                    UICanvas[i] = trans;
                }
            }

            if (settings.UISceneRoot != null)
                sceneCanvas = settings.UISceneRoot.GetComponent<Canvas>();

            // defaultCanvas is appended on every call, so each further Apply adds it to the list
            // again.
            UICanvas.Add(defaultCanvas.transform);

            UICamera = settings.UICamera;
            UITouchMaskID = settings.UITouchMaskID;
            WndTouchMask = settings.WndTouchMask;
            m_TouchMask = settings.TouchMask;
            // The UI camera is also stored in GameFrame's static field, so code outside this
            // manager uses the same camera.
            GameFrame.UICamera = UICamera;
            // A SavePowerModeSet component is expected on this same object; it gets the settings'
            // mask image and is enabled.
            GetComponent<SavePowerModeSet>().maskImg = settings.touchMaskButton;
            GetComponent<SavePowerModeSet>().enabled = true;
            m_IsSettingLoaded = true;
        }


        public Canvas GetRenderLayerName(Component win, int canvasIndex)
        {
            if (win != null)
            {
                int canvaseIndex = canvasIndex;
                // Index 0 or an out-of-range index falls back to the window's own Canvas; a valid
                // index returns the first Canvas on or under that list entry.
                if (canvaseIndex > 0 && canvaseIndex < UICanvas.Count)
                {
                    return UICanvas[canvaseIndex].GetComponentInChildren<Canvas>();
                }

                var canvas = win.gameObject.GetComponent<Canvas>();
                if (canvas != null)
                {
                    return canvas;
                }
            }

            return null;
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            // Both conversions use UICamera, so before Apply they depend on whichever camera was
            // assigned on the component.
            return UICamera.WorldToScreenPoint(point);
        }

        public Vector3 ScreenPointToWorld(Vector3 point)
        {
            return UICamera.ScreenToWorldPoint(point);
        }

        [APILevel(12, "2023-7-22 王明 将屏幕坐标转到RectTransform")]
        public Vector3 ScreenPointToRectTransform(RectTransform rt, Vector2 pos, bool bLocal, Camera camera = null)
        {
            if (camera == null)
            {
                // If no camera is given, UICamera is used.
                camera = UICamera;
            }
            if (bLocal)
            {
                Vector2 result;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, pos, camera, out result);
                // The 2D local point is widened to a Vector3 with z set to 0.
                return result;
            } else
            {
                Vector3 worldPosition;
                RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, pos, camera, out worldPosition);
                return worldPosition;
            }
        }

        public int MaskWindowWithId(int id, int maskValue)
        {
            // The id-keyed variants are forwarded the same way, with the id passed through
            // untouched.
            return SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.MaskWindowWithId(id, maskValue);
        }

        public int MaskWindowWithId(int id, params GUIWindowType[] windiowType)
        {
            return SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.MaskWindowWithId(id, windiowType);
        }

        public void UnMaskWindowWithId(int id)
        {
            SharedSingletonBehaviour<VELNOZOMaskManager>.Instance.UnMaskWindowWithId(id);
        }
    }

    /// <summary>
    /// Holds a pair of point indices for the start and end of a line; Serializable lets Unity store
    /// it in serialized fields.
    /// </summary>
    [System.Serializable]
    public class DrawLineData
    {
        public int headPointIndex;
        public int endPointIndex;

        public DrawLineData(int headPointIndex, int endPointIndex)
        {
            this.headPointIndex = headPointIndex;
            this.endPointIndex = endPointIndex;
        }
    }
}
