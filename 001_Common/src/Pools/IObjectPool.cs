/*
 * Pool contract reporting total and inactive counts and offering a full clear.
 */
namespace Pools
{
    public interface IObjectPool
    {
        int countAll { get; }
        int countInactive { get; }

        void ClearObjectPool();
    }
}
