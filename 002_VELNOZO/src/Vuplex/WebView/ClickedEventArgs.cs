using System;
using UnityEngine;

namespace Vuplex.WebView {
    /// <summary>
    /// Event data for a click, with the point fixed at construction.
    /// </summary>
    public class ClickedEventArgs : EventArgs {

        /// <summary>
        /// The click's coordinates in DOM points measured relative
        /// to the top-left of the viewport.
        /// </summary>
        public readonly Vector2 Point;

        public ClickedEventArgs(Vector2 point) {
            Point = point;
        }
    }
}
