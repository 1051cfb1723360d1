// Stand-in for UnityEngine.Light: lights nothing, keeps its settings.
namespace UnityEngine
{
    public sealed partial class Light : Behaviour
    {
    }
}
