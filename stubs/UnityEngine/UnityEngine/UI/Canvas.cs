// Stand-in for UnityEngine.Canvas, RenderMode and AdditionalCanvasShaderChannels: a root canvas
// in a scene covers the screen (its RectTransform is sized to the screen divided by the scale
// factor and, in camera space, placed in front of its camera at the plane distance); a prefab
// asset's root canvas, in no scene, keeps its saved size; nested canvases keep their sorting
// settings. Nothing is drawn.
namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2,
    }

    [System.Flags]
    public enum AdditionalCanvasShaderChannels
    {
        TexCoord1 = 1,
        TexCoord2 = 2,
        TexCoord3 = 4,
        Normal = 8,
        Tangent = 16,
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed partial class Canvas : Behaviour
    {
        float m_ScaleFactor = 1f;
        bool m_Placing;

        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public bool overrideSorting { get; set; }
        public float referencePixelsPerUnit { get; set; } = 100f;
        public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }

        public float scaleFactor
        {
            get { return isRootCanvas ? m_ScaleFactor : rootCanvas.scaleFactor; }
            set { m_ScaleFactor = value; }
        }

        Canvas ParentCanvas()
        {
            Transform up = transform.parent;
            return up != null ? up.GetComponentInParent<Canvas>() : null;
        }

        public bool isRootCanvas
        {
            get { return ParentCanvas() == null; }
        }

        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (Canvas up = ParentCanvas(); up != null; up = up.ParentCanvas())
                    root = up;
                return root;
            }
        }

        // The sorting order the canvas is drawn with: its own when it is a root or overrides
        // sorting, otherwise that of the canvas it is nested in.
        internal int drawOrder
        {
            get { return sortingRoot.sortingOrder; }
        }

        // The canvas whose sorting this one draws with: itself when it is a root or overrides
        // sorting, otherwise that of the canvas it is nested in.
        internal Canvas sortingRoot
        {
            get
            {
                Canvas up = ParentCanvas();
                return up == null || overrideSorting ? this : up.sortingRoot;
            }
        }

        // The camera through which screen points reach this canvas (null for overlay).
        internal Camera eventCamera
        {
            get
            {
                Canvas root = rootCanvas;
                if (root.renderMode == RenderMode.ScreenSpaceOverlay)
                    return null;
                return root.worldCamera;
            }
        }

        // Sizes and places a root canvas's RectTransform over the screen (not a prefab asset's).
        internal static void PlaceRoot(RectTransform rectTransform)
        {
            Canvas canvas = rectTransform.GetComponent<Canvas>();
            if (canvas == null || canvas.m_Placing || !canvas.enabled || canvas.renderMode == RenderMode.WorldSpace
                || rectTransform.gameObject.m_PrefabAsset)
                return;
            canvas.m_Placing = true;
            try
            {
                float scale = canvas.m_ScaleFactor;
                var screen = new Vector2(Screen.width, Screen.height);
                Vector2 size = screen / scale;
                if (rectTransform.sizeDelta != size)
                    rectTransform.sizeDelta = size;

                Camera camera = canvas.renderMode == RenderMode.ScreenSpaceCamera ? canvas.worldCamera : null;
                Vector3 position;
                Quaternion rotation;
                float worldScale;
                if (camera == null)
                {
                    position = new Vector3(screen.x * 0.5f, screen.y * 0.5f, 0f);
                    rotation = Quaternion.identity;
                    worldScale = scale;
                }
                else
                {
                    Transform eye = camera.transform;
                    float distance = canvas.planeDistance;
                    float worldHeight = camera.orthographic
                        ? 2f * camera.orthographicSize
                        : 2f * distance * Mathf.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad);
                    position = eye.position + eye.forward * distance;
                    rotation = eye.rotation;
                    worldScale = screen.y > 0f ? worldHeight / screen.y * scale : scale;
                }
                if (rectTransform.position != position)
                    rectTransform.position = position;
                if (rectTransform.rotation != rotation)
                    rectTransform.rotation = rotation;
                var localScale = new Vector3(worldScale, worldScale, worldScale);
                if (rectTransform.localScale != localScale)
                    rectTransform.localScale = localScale;
            }
            finally
            {
                canvas.m_Placing = false;
            }
        }
    }
}
