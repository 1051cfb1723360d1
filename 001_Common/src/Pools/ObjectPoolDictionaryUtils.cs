/*
 * Provides extension methods that keep one ObjectPoolBase per key in a dictionary. Both getters
 * take a pooled object for the key when one is available. Otherwise they create the key's pool on
 * first use, add one to countAll and build a new instance. Recycle returns an object to its key's
 * pool and does nothing when that key has no pool yet.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using System;

namespace Pools
{
    public static class ObjectPoolDictionaryUtils
    {
        /// <summary>
        /// 提供了Key，取得对应对象池中的对象并且增加创建数
        /// </summary>
        /// <remarks>
        /// 如果此Key的对象池不存在，则为 value 创建对象池
        /// </remarks>
        /// <returns></returns>
        public static TValue GetWithCreator<TKey, TValue>(this Dictionary<TKey, ObjectPoolBase<TValue>> freeCache, TKey key, Func<TKey, TValue> onCreateInstanceFunc, UnityAction<TValue> onRecycleAction)
            where TValue : class  // 必须是class
        {
            ObjectPoolBase<TValue> pool;
            if (freeCache.TryGetValue(key, out pool))
            {
                //  尝试取得
                TValue t;
                if (pool.TryGet(out t))
                {
                    return t;
                }
            }
            else
            {
                // 创建对象池
                pool = new ObjectPoolBase<TValue>(onRecycleAction,key.ToString(),16);
                // The pool is named with key.ToString(); a null key never gets here, because
                // Dictionary.TryGetValue above throws on it.
                freeCache.Add(key, pool);
            }

            // 对象池不存在 或 对象池中没有可用元素
            pool.countAll++;
            // At this point either the pool was just created or TryGet found nothing, so the
            // caller's creator builds the object from the key.
            return onCreateInstanceFunc(key);
        }

        public static TResult Get<TKey, TValue, TResult>(this Dictionary<TKey, ObjectPoolBase<TValue>> freeCache, TKey key, UnityAction<TValue> onRecycleAction)
            where TValue : class  // 池中的对象必须是class
            where TResult : class, TValue, new()  // 创建的对象必须是class，并且肯定是TValue
        {
            ObjectPoolBase<TValue> pool;
            if (freeCache.TryGetValue(key, out pool))
            {
                //  尝试取得
                TValue t;
                if (pool.TryGet(out t))
                {
                    // "as" yields null when the pooled object is a TValue but not a TResult.
                    return t as TResult;
                }
            }
            else
            {
                // 创建对象池
                pool = new ObjectPoolBase<TValue>(onRecycleAction, key.ToString(), 16);
                freeCache.Add(key, pool);
            }

            // 对象池不存在 或 对象池中没有可用元素
            pool.countAll++;
            return new TResult();
        }

        /// <summary>
        /// 提供了Key，回收对应对象池中的对象。
        /// </summary>
        /// <remarks>
        /// 如果对象池存在，则回收对象到池中；
        /// 如果没有对应对象池，则什么都不做。
        /// </remarks>
        public static void Recycle<TKey, TValue>(this Dictionary<TKey, ObjectPoolBase<TValue>> freeCache, TKey key, TValue val)
        {
            ObjectPoolBase<TValue> pool;
            if (freeCache.TryGetValue(key, out pool))
            {
                pool.Recycle(val);
            }
        }
    }
}
