/*
 * Reuses List<T> instances through one shared ObjectPool per T, which is created on the first
 * Recycle; until then Get simply returns new lists. Each recycled list is cleared by OnRecycle.
 */
using System.Collections.Generic;

namespace Pools
{
    /// <summary>
    /// List 复用池
    /// </summary>
    public static class ListPool<T>
    {
        private static ObjectPool<List<T>> s_ListPool = null;

        public static List<T> Get()
        {
            if (s_ListPool == null)
            {
                return new List<T>(); // 如果没有初始化则创建实例
            }
            return s_ListPool.Get();
        }

        public static void Recycle(List<T> toRelease)
        {
            if (s_ListPool == null)
            {
                s_ListPool = new ObjectPool<List<T>>(null, OnRecycle, 16); // 如果没有初始化则进行初始化
            }
            s_ListPool.Recycle(toRelease);
        }

        private static void OnRecycle(List<T> toRelease)
        {
            toRelease.Clear();
        }
    }
}
