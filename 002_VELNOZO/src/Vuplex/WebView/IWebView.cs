/*
 * Declares an empty IWebView class, the type of BaseWebViewPrefab's WebView property.
 */
using UnityEngine;

namespace Vuplex.WebView {
    public class IWebView {}
}
