using UnityEngine;

namespace Vuplex.WebView {
    /// <summary>
    /// A prefab with 3D rendering for web content.
    /// </summary>
    public class WebViewPrefab : BaseWebViewPrefab {

        /// <summary>
        /// The resolution of the web view in pixels per unit of mesh vertex x y coordinates.
        /// Default value is 1300.
        /// </summary>
        public float Resolution = 1300;

        /// <summary>
        /// Sets the sensitivity of scrolling in 3D space, i.e. how much scrolling happens for
        /// each meter of travel. Default value is 0.005.
        /// </summary>
        public float ScrollingSensitivity = 0.005f;

        /// <summary>
        /// Specifies whether native on-screen keyboards can be shown.
        /// </summary>
        public bool NativeOnScreenKeyboardEnabled;

        /// <summary>
        /// Sizing calls do nothing, so the prefab keeps no width or height.
        /// </summary>
        public void SetSizeForInitialization(float width, float height) {}

        public void Resize(float width, float height) {}

        /// <summary>
        /// Always returns a zero vector, whatever world point is given.
        /// </summary>
        public Vector2 WorldToNormalized(Vector3 worldPoint) {return default(Vector2);}

        public void SetViewSize(float width, float height) {}
    }
}
