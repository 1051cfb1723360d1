/*
 * Whether runtime components respawn automatically or by a manual call.
 */
namespace PoolSystem
{
    public enum RuntimeComponentsSpawnMode
    {
        AutoRespawn,
        ManualRespawn,
    }
}
