namespace EnhancedUI.EnhancedScroller
{
    using System;
    using UnityEngine;

    /// <summary>
    /// The cell view is for Enhanced Scroller.  This Cell View script
    /// can be extended as necessary to make complex cell views.
    /// </summary>
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        /// <summary>
        /// Identifies the prefab kind of this cell view; the scroller is expected to match recycled
        /// views by this string, so each distinct prefab needs its own value.
        /// </summary>
        public string cellIdentifier;

        /// <summary>
        /// This is the index computed by EnhancedScroller, and
        /// designates what the cell's index value is.  It should not be set manually.
        /// </summary>
        [NonSerialized] public int cellIndex;

        /// <summary>
        /// This is the index of the data value designated in the Cell View
        /// Prefab.  It should not be set manually.
        /// </summary>
        [NonSerialized] public int dataIndex;

        /// <summary>
        /// Whether the cell view is active or recycled.
        /// </summary>
        [NonSerialized] public bool active;

        /// <summary>
        /// Virtual method for refreshing the cell view. Override as necessary.
        /// </summary>
        public virtual void RefreshCellView()
        { }
    }
}
