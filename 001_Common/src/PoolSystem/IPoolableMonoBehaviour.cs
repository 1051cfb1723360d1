/*
 * Generic pool contract: a settable group number and ID of type T, despawn and respawn hooks, and
 * immediate or delayed self deletion.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PoolSystem
{
    public interface IPoolableMonoBehaviour<T>
    {
        int poolGroup { get; set; }        
        T poolID { get; set; }

        void OnDespawn();
        void OnRespawn();
        void DeleteSelf();
        void DeleteSelf(float delay);
    }
}
