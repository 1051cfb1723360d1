// Stand-in for UnityEngine.CanvasGroup: alpha, interactable and blocksRaycasts for a subtree; the
// raycaster and the selectables read them.
namespace UnityEngine
{
    public sealed partial class CanvasGroup : Behaviour, ICanvasRaycastFilter
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;

        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return blocksRaycasts;
        }
    }
}
