using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PoolSystem{
	/// <summary>
	/// Creates the pool for a new prefab.
	/// </summary>
	public delegate PrefabPool PrefabPoolCreator(Transform newPrefab);

    public enum PrefabPoolType
    {
        /// <summary>
        /// SetActive, the first member, is the default value.
        /// </summary>
        SetActive,
        NoneOperation,
        CreateByCode,
        InActiveRoot,
        // The names of another naming scheme that callers use: EVENT and NOOP name the pools above,
        // STACK is a kind of its own.
        STACK,
        EVENT = SetActive,
        NOOP = NoneOperation,
    }
}
