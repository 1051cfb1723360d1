using System;
using UnityEngine;

namespace Vuplex.WebView {
    /// <summary>
    /// Event data for a scroll, with both vectors set once in the constructor and unchangeable
    /// afterward.
    /// </summary>
    public class ScrolledEventArgs : EventArgs {

        /// <summary>
        /// The scroll delta, with the y delta indicating how much
        /// the page has been scrolled _down_.
        /// </summary>
        public readonly Vector2 ScrollDelta;

        /// <summary>
        /// The scroll's coordinates in DOM points measured relative
        /// to the top-left of the viewport.
        /// </summary>
        public readonly Vector2 Point;

        public ScrolledEventArgs(Vector2 scrollDelta, Vector2 point) {
            ScrollDelta = scrollDelta;
            Point = point;
        }
    }
}
