// Stand-in for UnityEngine.CanvasRenderer: the component a UI graphic draws through. Nothing is
// drawn, so it holds nothing.
namespace UnityEngine
{
    public sealed partial class CanvasRenderer : Component
    {
    }
}
