/*
 * Reuses instances of an IRecyclable type through one shared ObjectPool per T. Get returns new T()
 * until the first Recycle creates the pool. After that, objects come from the pool, and each
 * recycled object has its own OnRecycle called.
 */
namespace Pools
{
    /// <summary>
    /// 对象池
    /// </summary>
    public static class ObjectRecyclablePool<T> where T : IRecyclable, new()
    {
        /// <summary>
        /// 接口对象池
        /// </summary>
        private static ObjectPool<T> s_ObjectPoolRecyclable = null;

        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public static T Get()
        {
            if (s_ObjectPoolRecyclable == null)
            {
                return new T(); // 如果没有初始化则创建实例
            }
            return s_ObjectPoolRecyclable.Get();
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="toRelease"></param>
        public static void Recycle(T toRelease)
        {
            if (s_ObjectPoolRecyclable == null)
            {
                s_ObjectPoolRecyclable = new ObjectPool<T>(null, OnRecycle, 16); // 如果没有初始化则进行初始化
            }
            s_ObjectPoolRecyclable.Recycle(toRelease);
        }

        private static void OnRecycle(T toRelease)
        {
            toRelease.OnRecycle(); // 调用接口中的回收函数 
        }
    }
}
