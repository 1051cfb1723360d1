/*
 * Delegate type that takes no arguments and returns a PoolSystem.TransformIntKeyPool.
 */
namespace EffectSystem
{    
    public delegate PoolSystem.TransformIntKeyPool GetTransformIntKeyPoolDelegate();
}
