using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vuplex.WebView {

    /// <summary>
    /// The shared parent class for the `CanvasWebViewPrefab` and `WebViewPrefab` prefabs.
    /// </summary>
    public abstract class BaseWebViewPrefab : MonoBehaviour {

        /// <summary>
        /// Whether clicking on the web view is enabled. Default value is true.
        /// </summary>
        public bool ClickingEnabled = true;

        /// <summary>
        /// Whether cursor icons are enabled. Default value is true.
        /// </summary>
        public bool CursorIconsEnabled = true;

        /// <summary>
        /// The threshold of mouse drags in pixels beyond which drags shouldn't
        /// be interpreted as clicks. Default value is 20.
        /// </summary>
        public float DragThreshold = 20f;

        /// <summary>
        /// Whether hovering on the web is enabled. Default value is true.
        /// </summary>
        public bool HoveringEnabled = true;

        /// <summary>
        /// Whether the keyboard is enabled. Default value is true.
        /// </summary>
        public bool KeyboardEnabled = true;

        /// <summary>
        /// The number of native Views per physical pixel. Default value is 1.
        /// </summary>
        public float PixelDensity = 1f;

        /// <summary>
        /// Whether scrolling with the mouse is enabled. Default value is true.
        /// </summary>
        public bool ScrollingEnabled = true;

        /// <summary>
        /// Specifies which mode to use for dragging the mouse over the web view.
        /// </summary>
        public int DragModeType;

        /// <summary>
        /// The initial URL of the web view. Default value is null.
        /// </summary>
        public string InitialUrl;

        /// <summary>
        /// Whether to log `console.log(message)` messages to the Unity's console. Default value is false.
        /// </summary>
        public bool LogConsoleMessages;

        /// <summary>
        /// Whether remote debugging is enabled. Default value is false.
        /// </summary>
        public bool RemoteDebuggingEnabled;

        /// <summary>
        /// Specifies whether the web view is visible. Default value is false.
        /// </summary>
        public virtual bool Visible {get {return default(bool);} set {}}

        /// <summary>
        /// The internal web view instance.
        /// </summary>
        public IWebView WebView {get; private set;}

        /// <summary>
        /// Every operation in this class does nothing and answers with fixed values, so calling
        /// them in any order, even after Dispose or Destroy, has no effect.
        /// </summary>
        public void LoadHtml(string html) {}

        public void LoadURL(string url) {}

        public void LoadURL(string url, Dictionary<string,string> additionalHttpHeaders) {}

        public void StopLoad() {}

        public void Reload() {}

        public void GoForward() {}

        public void GoBack() {}

        public void CanGoForward() {}

        public void CanGoBack() {}

        /// <summary>
        /// Always returns an empty string, never null, so callers can compare the result without a
        /// null check.
        /// </summary>
        public string GetURL() {return "";}

        public void Copy() {}

        public void Cut() {}

        public void Paste() {}

        public void Dispose() {}

        /// <summary>
        /// The callback is never invoked, so code that continues only inside it never runs.
        /// </summary>
        public void ExecuteJavaScript(string javaScript, Action<string> callback) {}

        /// <summary>
        /// Returns (0, 0), so integer division by the width or height throws DivideByZeroException.
        /// </summary>
        public Vector2Int GetWebViewSize() {return default(Vector2Int);}

        /// <summary>
        /// Returns a zero vector for every input point.
        /// </summary>
        public Vector2Int NormalizedToPoint(Vector2 normalizedPoint) {return default(Vector2Int);}

        public Vector2 PointToNormalized(int xInPixels, int yInPixels) {return default(Vector2);}

        public void PostMessage(string data) {}

        public void SelectAll() {}

        public void SendKey(string key) {}

        public void SetDefaultBackgroundEnabled(bool enabled) {}

        public void SetFocused(bool focused) {}

        public void ZoomIn() {}

        public void ZoomOut() {}

        /// <summary>
        /// Always returns true, as IsInitialized also does.
        /// </summary>
        public bool IsDisposed() {return true;}

        public bool IsInitialized() {return true;}

        public void PageLoadScripts(string content) {}

        public void CaptureScreenshot(string path) {}

        public void ClickPoint(int xInPixels, int yInPixels, bool preventStealingFocus = false) {}

        public void Scroll(Vector2 delta, Vector2 point) {}

        public void ScrollNow(Vector2 delta) {}

        /// <summary>
        /// Callbacks passed to these setters are never stored or invoked, so load, progress,
        /// message, termination, URL and initialization handlers never fire.
        /// </summary>
        public void SetLoadFailedAction(Action<string,string> action) {}

        public void SetLoadProgressAction(Action<int,float> action) {}

        public void SetSendMessageAction(Action<string> action) {}

        public void SetTerminatedAction(Action<int> action) {}

        public void SetUrlChangedAction(Action<string> action) {}

        public void SetInitializedAction(Action action) {}

        public void SetAction(Action<string,string> action) {}

        public void Destroy() {}

        public void SetCutoutRect(Rect rect) {}

        /// <summary>
        /// The options are ignored and nothing is kept for initialization.
        /// </summary>
        public void SetOptionsForInitialization(WebViewOptions options) {}
    }
}
