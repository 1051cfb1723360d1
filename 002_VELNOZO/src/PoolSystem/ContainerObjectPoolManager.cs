/*
 * A scene singleton that gives static access to an entity pool and an effect object pool set in
 * the Inspector, plus per-type free lists of recyclable objects. Awake publishes the instance,
 * hands the effect-pool getter to the effect system and copies MaxCullLongWaitOffset into the
 * static, so the static getters need Awake to have run. Alloc_Impl and _Free share the freeCache
 * dictionary, keyed by type, with OnRecycle passed as the recycle callback.
 */
using Pools;
using System.Collections.Generic;
using UnityEngine;

namespace PoolSystem
{
    public class ContainerObjectPoolManager : MonoBehaviour
    {
        /// <summary>
        /// Holds 10 until Awake overwrites it with the Inspector value.
        /// </summary>
        internal static float MAX_CULLTRANSFORM_WAIT_OFFSET = 10f;
        [SerializeField]
        protected obdeRex.EntityPool EntityPool;
        [SerializeField]
        protected TransformIntKeyPool EffectObjectPool;
        [HideInInspector]
        public static ContainerObjectPoolManager Instance;
        public float MaxCullLongWaitOffset = 10f;
        private readonly Dictionary<System.Type, Pools.ObjectPoolBase<IRecyclableObject>> freeCache = new Dictionary<System.Type, Pools.ObjectPoolBase<IRecyclableObject>>();

        private void Awake()
        {
            Instance = this;
            EffectSystem.EffectSystemLocator.getEffectObjectPool = GetEffectObjectPool;
            MAX_CULLTRANSFORM_WAIT_OFFSET = MaxCullLongWaitOffset;
        }

        public static obdeRex.EntityPool GetEntityPool()
        {
            return ContainerObjectPoolManager.Instance.EntityPool;
        }

        public static TransformIntKeyPool GetEffectObjectPool()
        {
            return ContainerObjectPoolManager.Instance.EffectObjectPool;
        }

        private static void OnRecycle(IRecyclableObject ro)
        {
            ro.OnRecycle();
        }

        protected T Alloc_Impl<T>() where T : class, IRecyclableObject, new()
        {
            // The pool is keyed by typeof(T), and _Free keys by obj.GetType(), so an object
            // allocated as Foo and freed through an IRecyclableObject reference goes back to the
            // Foo list.
            return ObjectPoolDictionaryUtils.Get<System.Type, IRecyclableObject, T>(freeCache, typeof(T), OnRecycle);
        }

        public void Free(IRecyclableObject obj)
        {
            _Free(obj);
        }

        public T AllocPoolAbleObject<T>() where T : class, IRecyclableObject, new()
        {
            return Alloc_Impl<T>();
        }

        private void _Free(IRecyclableObject obj)
        {
            ObjectPoolDictionaryUtils.Recycle(freeCache, obj.GetType(), obj);
        }
    }
}
