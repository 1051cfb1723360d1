namespace Pools
{
    /// <summary>
    /// An object kept in ContainerObjectPoolManager's per-type pools; like every IRecyclable it is
    /// told when it goes back to its pool.
    /// </summary>
    public interface IRecyclableObject : IRecyclable
    {
    }
}
