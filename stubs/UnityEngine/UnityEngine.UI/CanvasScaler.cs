// Stand-in for UnityEngine.UI.CanvasScaler: sets its canvas's scale factor (and reference pixels
// per unit) from the screen size each frame: constant pixel size, or scaled to a reference
// resolution by matching width and height, expanding or shrinking.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public partial class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

        [SerializeField] ScaleMode m_UiScaleMode = ScaleMode.ConstantPixelSize;
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800f, 600f);
        [SerializeField] ScreenMatchMode m_ScreenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
        [SerializeField] float m_MatchWidthOrHeight;
        [SerializeField] float m_ReferencePixelsPerUnit = 100f;

        public ScaleMode uiScaleMode { get { return m_UiScaleMode; } set { m_UiScaleMode = value; } }
        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
        public ScreenMatchMode screenMatchMode { get { return m_ScreenMatchMode; } set { m_ScreenMatchMode = value; } }
        public float referencePixelsPerUnit { get { return m_ReferencePixelsPerUnit; } set { m_ReferencePixelsPerUnit = value; } }

        protected override void OnEnable()
        {
            base.OnEnable();
            Handle();
        }

        protected virtual void Update()
        {
            Handle();
        }

        void Handle()
        {
            Canvas canvas = GetComponent<Canvas>();
            // A world-space root canvas is left untouched here, while Unity's scaler sets its
            // scale factor from dynamic pixels per unit.
            if (canvas == null || !canvas.isRootCanvas || canvas.renderMode == RenderMode.WorldSpace)
                return;
            // Constant pixel size always gives 1 here; Unity uses its own scaleFactor setting,
            // whose default is 1.
            float scale = 1f;
            if (m_UiScaleMode == ScaleMode.ScaleWithScreenSize && m_ReferenceResolution.x > 0f && m_ReferenceResolution.y > 0f
                && Screen.width > 0 && Screen.height > 0)
            {
                float x = Screen.width / m_ReferenceResolution.x;
                float y = Screen.height / m_ReferenceResolution.y;
                if (m_ScreenMatchMode == ScreenMatchMode.Expand)
                    scale = Mathf.Min(x, y);
                else if (m_ScreenMatchMode == ScreenMatchMode.Shrink)
                    scale = Mathf.Max(x, y);
                else
                    scale = Mathf.Pow(2f, Mathf.Lerp(Mathf.Log(x, 2f), Mathf.Log(y, 2f), m_MatchWidthOrHeight));
            }
            canvas.scaleFactor = scale;
            canvas.referencePixelsPerUnit = m_ReferencePixelsPerUnit;
        }
    }
}
