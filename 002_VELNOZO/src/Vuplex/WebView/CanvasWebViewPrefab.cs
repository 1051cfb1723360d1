using UnityEngine;

namespace Vuplex.WebView {
    /// <summary>
    /// A UI-based prefab for web content that integrates with Unity.UI.
    /// </summary>
    public class CanvasWebViewPrefab : BaseWebViewPrefab {

        /// <summary>
        /// Whether 2D mode is enabled.
        /// </summary>
        public bool Native2DModeEnabled;

        /// <summary>
        /// The resolution of the web view in pixels per Unity Unit. Default value is 1.
        /// </summary>
        public float Resolution = 1;

        /// <summary>
        /// The sensitivity at which scroll events translate to JavaScript scroll events.
        /// Default value is 15.
        /// </summary>
        public float ScrollingSensitivity = 15;

        /// <summary>
        /// Specifies whether native on-screen keyboards can be shown. Default value is true.
        /// </summary>
        public bool NativeOnScreenKeyboardEnabled = true;

        /// <summary>
        /// Specifies whether the web view is visible. Default value is false.
        /// </summary>
        public override bool Visible {get {return default(bool);} set {}}
    }
}
