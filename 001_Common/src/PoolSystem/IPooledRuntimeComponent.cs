/*
 * Hooks a pooled component gets: creation with its PooledAsset, respawn and despawn.
 */
namespace PoolSystem
{
    public interface IPooledRuntimeComponent
    {
        void OnCreate(PooledAsset pa);
        void OnRespawn();
        void OnDespawn();
    }
}
