// Stand-in for UnityEngine.ShaderVariantCollection: a set of shaders to compile ahead of use. No GPU
// compiles anything, so warming up only marks the collection as warmed up.
namespace UnityEngine
{
    public sealed partial class ShaderVariantCollection : Object
    {
        public bool isWarmedUp { get; private set; }

        public void WarmUp() => isWarmedUp = true;
    }
}
