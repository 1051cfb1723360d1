/*
 * Pool ID constants: -1 means no pool, 0 is the effect object pool.
 */
namespace PoolSystem
{
    public static class PoolDefines
    {
        public const int PoolID_None = -1;
        
        public const int PoolID_EffectObject = 0;
    }
}
