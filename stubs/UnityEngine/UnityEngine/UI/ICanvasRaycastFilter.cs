// Stand-in for UnityEngine.ICanvasRaycastFilter: a component that can refuse a raycast at a point.
namespace UnityEngine
{
    public partial interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }
}
