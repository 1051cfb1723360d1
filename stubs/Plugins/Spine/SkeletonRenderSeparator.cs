// Stand-in for spine-unity's SkeletonRenderSeparator: splits a skeleton's drawing into parts
// renderers so that other objects can sort between them. Written by the actors part, which alone
// uses it (SpineActor separates its skeleton at configured slots). It keeps the sorting it was
// given; nothing is drawn.
using UnityEngine;

namespace Spine.Unity
{
    public partial class SkeletonRenderSeparator : MonoBehaviour
    {
        public const int DefaultSortingOrderIncrement = 5;

        [SerializeField] protected SkeletonRenderer skeletonRenderer;
        [SerializeField] protected int sortingLayerID;
        [SerializeField] protected int sortingOrderIncrement = DefaultSortingOrderIncrement;
        [SerializeField] protected int baseSortingOrder;
        [SerializeField] protected int extraPartsRenderers;

        /// <summary>
        /// Adds a separator to the renderer's object, or reuses the one already there, with the
        /// sorting it is given.
        /// </summary>
        public static SkeletonRenderSeparator AddToSkeletonRenderer(SkeletonRenderer skeletonRenderer, int sortingLayerID = 0, int extraPartsRenderers = 0, int sortingOrderIncrement = DefaultSortingOrderIncrement, int baseSortingOrder = 0)
        {
            if (skeletonRenderer == null)
            {
                Debug.Log("Tried to add SkeletonRenderSeparator to a null SkeletonRenderer reference.");
                return null;
            }

            var separator = skeletonRenderer.GetComponent<SkeletonRenderSeparator>();
            if (separator == null)
                separator = skeletonRenderer.gameObject.AddComponent<SkeletonRenderSeparator>();
            separator.skeletonRenderer = skeletonRenderer;
            separator.sortingLayerID = sortingLayerID;
            separator.sortingOrderIncrement = sortingOrderIncrement;
            separator.baseSortingOrder = baseSortingOrder;
            separator.extraPartsRenderers = extraPartsRenderers;
            return separator;
        }
    }
}
