/*
 * Declares an empty WebViewOptions class, the argument type of
 * BaseWebViewPrefab.SetOptionsForInitialization.
 */
namespace Vuplex.WebView {
    public class WebViewOptions {}
}
