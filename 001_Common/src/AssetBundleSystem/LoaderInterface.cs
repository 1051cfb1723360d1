/*
 * Declares the shared vocabulary of the asset bundle loader: where a file is read from, how file
 * names are translated, how a reference-counted asset handle unloads, platform limits for async
 * loading and pool instantiation, group result codes, load priorities and the callback signatures
 * used to hand loaded assets back. The file contains declarations only; the classes that implement
 * them are elsewhere.
 */
using System;
using UnityEngine;
using AssetBundleSystem.Loader;
using ApplicationSystem;
using PoolSystem;

namespace AssetBundleSystem
{
#region AssetBundle Loader Related

    /// <summary>
    /// The enum is byte-backed, so values fit in one byte; eNone is 0 and is the value of any field
    /// not yet assigned.
    /// </summary>
    public enum eFileLocation: byte
    {
        eNone = 0,
        eStreamingAsset = 1,
        eWritablePath = 2,
        eRemoteServer = 3,
        eCache = 4,			//内存
    }

    public interface IFileNameTranslator
    {
        //只是转换，不设置（修改AssetBundle内部的文件名）
        string TranslateFileNameToMD5(string input);
        //转换要加载的文件名
        string TranslateFileName(string input);
    }

#endregion

#region AssetBundle Related Interface

    public enum eUnLoadFlag  
    {
        UnloadAssetBundleTrue = 0,          // 默认，当清空的时候自动Unload
        UnloadAssetBundleFalse = 1,         // True时当清空的时候会保留AssetBundle
        DestroyAssetImmediate = 2,			// 销毁一个内存资源
        /// <summary>
        /// Shares the value 0 with UnloadAssetBundleTrue, so a switch cannot have a case for both,
        /// and converting 0 back to a name may give either one.
        /// </summary>
        eLazyUnloadOnce = UnloadAssetBundleTrue, // a caller's name: unloaded with its assets once released
    }

    //平台相关的setting类型
    public interface IPerformanceSetting
    {
        // AssetBundle 异步加载的最大数
        int loadAssetMaxCount { get; }
        // PoolSystem 每次realtime update，异步创建有数量上限
        int poolInstantiateMaxCount { get; }
        // PoolSystem 异步创建每个Object有时间上限
        double poolInstantiateMaxTime { get; }
        // RuntimeAssetCache AssetBundle::LoadAsset的数量上限
        int gameObjectInstantiateMaxCount { get; }
        // RuntimeAssetCache AssetBundle::LoadAsset异步创建Object有时间上限
        double gameObjectInstantiateMaxTime { get; }
    }

    //AssetBundle引用计数类型
    public interface IAssetRef : Common.IRef
    {
        /// <summary>
        /// Reading and setting the flag goes through the handle, so one asset can change how it
        /// will be unloaded after it was loaded.
        /// </summary>
        eUnLoadFlag unloadFlag { set; get; }

        int ReferencedCount { get; }

        string name { get; }

        void MarkUnloadFalse();
    }

    public interface IAssetRefHolder : IDisposable
    {
        IAssetRef assetRef { set; get; }
    }

    /// <summary>
    /// The three failure kinds take 0 to 2, so default(GroupErrorType) is Config, not OK or None.
    /// </summary>
    public enum GroupErrorType
    {
        Config = 0,
        Down = 1,
        Load = 2,
        OK = 3,
        None = 4,
    };
#endregion
};

namespace AssetBundleSystem.Loader
{
    /// <summary>
    /// A smaller number names a more important load. No member is 0, so default(eABLoadPriority)
    /// matches no name.
    /// </summary>
    public enum eABLoadPriority
    {
        eImportant  = 1,  // 最现实的Asset
        eHighest = 2,  // 最高优先级
        eHigh = 3,  // 较高优先级
        eMid = 4,  // 一般优先级
        eLow = 5,  // 较低优先级
        eLowest = 6,  // 最低优先级
        eRetry = 7,  // 重试
        _eDownload = 8,  // 当成下载器

        // The names of another naming scheme that callers use, each the priority it names.
        urgent = eImportant,
        /// <summary>
        /// Aliases share their target's value, so a switch may use only one name per value.
        /// </summary>
        Max_Priority = eImportant,
        UI = eImportant,
        VERY_HIGH = eHighest,
        High = eHigh,
        Hight_Priority = eHigh,
        HIGHER = eHigh,
        AB_PRIORITY_HIGH = eHigh,
        PreInstru = eHigh,
        Normal = eMid,
        Medium = eMid,
        Common = eMid,
        useWorld = eMid,
        Low = eLow,
        eABPreload = eLow,
    }
    /// <summary>
    /// The key array is handed back unchanged to the callback so the caller can tell which request
    /// finished; T0 must be a UnityEngine.Object type.
    /// </summary>
    public delegate void LoadAssetCallback<T0>(object[] key, T0 go) where T0 : UnityEngine.Object;

    public delegate void LoadAssetRefCallback<T0>(object[] key, T0 go, IAssetRef assetRef) where T0 : UnityEngine.Object;

    public delegate void LoadAssetRefArrayCallback<T0>(object[] key, T0[] go, IAssetRef assetRef) where T0 : UnityEngine.Object;

    /// <summary>
    /// Same shape as LoadAssetCallback but keyed by a single int.
    /// </summary>
    public delegate void LoadAssetMultiCallback<T0>(int key, T0 go) where T0 : UnityEngine.Object;

    public delegate void PreLoadAssetRefCallback(object[] key, IAssetRef assetRef);

    /// <summary>
    /// Delivers a PooledAsset from the pool system rather than a raw UnityEngine.Object.
    /// </summary>
    public delegate void LoadSpawnPoolCallback(object[] args, PooledAsset asset);
}
