/*
 * Three render modes for UI particles; Billboard, zero, is the default.
 */
namespace UiParticles
{
    public enum UiParticleRenderMode
    {
        Billboard,
        StreachedBillboard,
        Mesh
    }
}
