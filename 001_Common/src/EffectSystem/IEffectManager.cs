/*
 * Contract for the effect manager, which also hears game state changes as a
 * Common.IGameStateListener. Effects are started by an integer effect ID, while the find, stop,
 * sleep, group and clear calls take an integer handle. The PlayEffect overloads differ in what
 * they hand back and where the effect starts: a bare success flag, an out EffectObject, a flipped
 * effect, a position, or a position with a rotation. AllocEffectObject returns an IEffectInfo, the
 * same type that the last PlayEffect overload takes together with an existing object.
 */
using UnityEngine;
using PoolSystem;
using Pools;

namespace EffectSystem
{
    public interface IEffectManager : Common.IGameStateListener
    {
        int EffectObjectCount { get; }
        void InitConfig();
        void Detaching(Transform tr);
        void ClearEffectHandle(int handle);
        void StopAllEffect();
        void StopEffect(int handle);
        void StopEffect(int handle, float delay);
        /// <summary>
        /// DetachOnRemove defaults to false, so callers that omit it pass false.
        /// </summary>
        void SleepEffect(int handle, bool DetachOnRemove = false);
        /// <summary>
        /// Try-style lookup: the bool result says whether an object was found for the handle.
        /// </summary>
        bool FindEffect(int handle, out EffectObjectBase obj);
        void ApplyLocalTransform(int id, Transform trans);
        /// <summary>
        /// Looks an effect up by an owning lookup item, a guid string and an index rather than by
        /// handle.
        /// </summary>
        bool FindEffectByUserID(Common.IObjectLookupItem cc, string guid, int index, out EffectObjectBase obj);
        /// <summary>
        /// preload effect so it will be available immediately
        /// warning, this method is slow
        /// </summary>
        /// <param name="effectID">effect ID</param>
        string Preload(int effectID);

        void SetCache(int effectID, bool markCache);

        /// <summary>
        /// Passes out an EffectObject for effectID and returns that effect's IEffectInfo.
        /// </summary>
        IEffectInfo AllocEffectObject(int effectID, bool isPoolable, out EffectObject obj);

        IEffectInfo GetEffectInfo(int effectID);

        /// <summary>
        /// Unless given, layer is 0, the end event is eDestroy, no destroy callback is set and load
        /// priority is eMid; this overload reports only success, not the object.
        /// </summary>
        bool PlayEffect(int id, byte LODLevel, int layer = 0, eParticleLifeEndEvent eventType = eParticleLifeEndEvent.eDestroy,
            EffectObjectBase.DestroyDelegate destroyCallback = null, 
            AssetBundleSystem.Loader.eABLoadPriority prioriy = AssetBundleSystem.Loader.eABLoadPriority.eMid);

        /// <summary>
        /// Same defaults, plus a flipX choice and the started object through effectObj.
        /// </summary>
        bool PlayEffect(out EffectObject effectObj, int id, bool flipX, byte LODLevel = 0, int layer = 0, 
            eParticleLifeEndEvent eventType = eParticleLifeEndEvent.eDestroy,
            EffectObjectBase.DestroyDelegate destroyCallback = null,
            AssetBundleSystem.Loader.eABLoadPriority prioriy = AssetBundleSystem.Loader.eABLoadPriority.eMid);

        bool PlayEffect(out EffectObject effectObj, int id, byte LODLevel = 0, int layer = 0,
            eParticleLifeEndEvent eventType = eParticleLifeEndEvent.eDestroy,
            EffectObjectBase.DestroyDelegate destroyCallback = null,
            AssetBundleSystem.Loader.eABLoadPriority prioriy = AssetBundleSystem.Loader.eABLoadPriority.eMid);

        /// <summary>
        /// Adds a start position; the next overload also takes a rotation.
        /// </summary>
        bool PlayEffect(out EffectObject effectObj, int id, byte LODLevel, Vector3 pos, int layer = 0,
            eParticleLifeEndEvent eventType = eParticleLifeEndEvent.eDestroy, 
            EffectObjectBase.DestroyDelegate destroyCallback = null,
            AssetBundleSystem.Loader.eABLoadPriority prioriy = AssetBundleSystem.Loader.eABLoadPriority.eMid);

        bool PlayEffect(out EffectObject effectObj, int id, byte LODLevel, Vector3 pos, Quaternion rot, int layer = 0,
            eParticleLifeEndEvent eventType = eParticleLifeEndEvent.eDestroy, 
            EffectObjectBase.DestroyDelegate destroyCallback = null,
            AssetBundleSystem.Loader.eABLoadPriority prioriy = AssetBundleSystem.Loader.eABLoadPriority.eMid);

        /// <summary>
        /// play effect obj under ui
        /// </summary>
        /// <param name="id">effect id</param>
        /// <param name="paren">parent transform</param>
        /// <returns></returns>
        EffectObject PlayUIEffect(int id, Transform paren, 
            bool isWorldPosStays = true, 
            eParticleLifeEndEvent eventType = eParticleLifeEndEvent.eDestroy, 
            EffectObjectBase.DestroyDelegate destroyCallback = null,
            AssetBundleSystem.Loader.eABLoadPriority prioriy = AssetBundleSystem.Loader.eABLoadPriority.eMid);

        /// <summary>
        /// play effect obj under ui
        /// </summary>
        /// <param name="id">effect id</param>
        /// <param name="paren">parent transform</param>
        /// <param name="sortLayerID">sortLayerID</param>
        /// <returns></returns>
        EffectObject PlayUIEffectEx(int id, Transform paren, string sortLayerID, int sortOrder, int layer, 
            bool keepWorldPosition = true,
            eParticleLifeEndEvent eventType = eParticleLifeEndEvent.eDestroy,
            EffectObjectBase.DestroyDelegate destroyCallback = null,
            AssetBundleSystem.Loader.eABLoadPriority prioriy = AssetBundleSystem.Loader.eABLoadPriority.eMid);

        /// <summary>
        /// Plays into an existing object with a given IEffectInfo; here LOD level and layer have no
        /// defaults.
        /// </summary>
        bool PlayEffect(EffectObjectBase effectObj, IEffectInfo info, byte LODLevel, int layer,
            eParticleLifeEndEvent eventType = eParticleLifeEndEvent.eDestroy, 
            EffectObjectBase.DestroyDelegate destroyCallback = null,
            AssetBundleSystem.Loader.eABLoadPriority prioriy = AssetBundleSystem.Loader.eABLoadPriority.eMid);


        /// <summary>
        /// Tags a handle with a group string that StopEffectByGroupID can later stop by.
        /// </summary>
        void SetEffectGroupID(int handle, string groupID);

        void StopEffectByGroupID(string groupID);
    }
}
