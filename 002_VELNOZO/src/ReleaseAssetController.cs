/*
 * Throttles and runs global unloads of unused assets. Instances call DoReleaseAsset, which acts at
 * most once per releaseIntervalTime, or ForceReleaseAsset, which is not throttled. Both go to the
 * static UnloadUnusedAssets, which runs at most one unload at a time and lets callers wait on it
 * through ReleaseAssetRequest. With a live instance the unload runs as a coroutine on it; without
 * one it runs inline.
 */
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using System.Collections;
using UnityEngine;
using PoolSystem;

public class ReleaseAssetController : MonoBehaviour
{
    //最大资源丢弃间隔时间
    public float releaseIntervalTime = 60f;

    protected float lastReleaseTime;

    private static ReleaseAssetController mInstance;
    
    public static ReleaseAssetController Instance
    {
        get
        {
            return mInstance;
        }
    }



    public static bool supportToastLog = false;

    void Awake()
    {
        lastReleaseTime = Time.time;
        // The last instance to wake becomes the singleton; Instance is null until one has woken.
        mInstance = this;
    }

    void OnDisable()
    {
        // A coroutine stops with its owner, so the running unload is marked as finished.
        if (s_UnloadRunner == this)
        {
            s_UnloadRunner = null;
            s_IsUnloadUnusedAssetsFinish = true;
        }
    }

    public void DoReleaseAsset()
    {
        // With lastReleaseTime 100 and an interval of 60, calls before time 160 do nothing.
        if (Time.time > lastReleaseTime + releaseIntervalTime)
        {
            ReleaseAssetAction();
        }
    }

    public void ForceReleaseAsset()
    {
        ReleaseAssetAction();
    }

    public void SearchOldAssetInPool(int count)
    {
        if (supportToastLog)
        {
            Common.GameLogger.ShowToast(CSTRING.GET_CN(10), LogType.Warning, 3);
        }
        PoolManager.SearchOldPrefabPoolAndClear(count);
    }

    void ReleaseAssetAction()
    {
        // The timer restarts even when the static gate below skips the unload.
        lastReleaseTime = Time.time;
        ReleaseAssetController.UnloadUnusedAssets();
    }

    //接口 是否释放资源 根据卸载时间控制
    private static bool s_IsEnableUnloadUnusedAssets = true;
    //是否已经卸载未使用的资源
    private static bool s_IsUnloadUnusedAssetsFinish = true;
    //正在运行卸载协程的实例
    private static ReleaseAssetController s_UnloadRunner;
    /// 引用计数系统空闲资源接口
    public static void EnableUnloadUnusedAssets(bool flag)
    {
        s_IsEnableUnloadUnusedAssets = flag;
    }

    //提供给其他系统等待内部卸载无用资源
    public static ReleaseAssetRequest WaitUnloadUnusedAssets()
    {
        return new ReleaseAssetRequest();
    }

    public class ReleaseAssetRequest : IEnumerator
    {
        public object Current { get { return null; } }
        public bool MoveNext()
        {
            // Returns true while an unload is pending, so yielding this from a coroutine suspends
            // it until the flag is set.
            return s_IsUnloadUnusedAssetsFinish != true;
        }
        public void Reset(){}
    }
    //提供给ReleaseManagerFace进行统一管理卸载
    public static ReleaseAssetRequest UnloadUnusedAssets()
    {
        // When unloads are disabled or one is already running, none starts, but the returned
        // request still waits on any unload in progress.
        if (s_IsEnableUnloadUnusedAssets && s_IsUnloadUnusedAssetsFinish)
        {
            s_IsUnloadUnusedAssetsFinish = false;
            if (mInstance != null)
            {
                // Without this record, a disabled runner would leave the pending flag set and
                // block every later unload.
                s_UnloadRunner = mInstance;
                mInstance.StartCoroutine(UnloadUnusedAssets_Impl());
            }
            else
            {
                // The inline path marks the unload finished at once, so requests end on their
                // first step.
                System.GC.Collect();
                Resources.UnloadUnusedAssets();
                s_IsUnloadUnusedAssetsFinish = true;
            }
        }
        return new ReleaseAssetRequest();
    }
    
    //这样的设计可以允许由第三方调用实际的卸载
    private static IEnumerator UnloadUnusedAssets_Impl()
    {
        if (supportToastLog)
        {
            Common.GameLogger.ShowToast(CSTRING.GET_CN(16), LogType.Warning, 3);
        }
       
        
        Debug.Log("UnloadUnusedAssets_Impl coroutine Begin");
        System.GC.Collect();
        yield return null;
        
        // Yielding the operation suspends until the unload completes; the flag is set only after
        // that, another frame and a final collection.
        yield return Resources.UnloadUnusedAssets();
        yield return null;
        System.GC.Collect();
        s_UnloadRunner = null;
        s_IsUnloadUnusedAssetsFinish = true;
        Debug.Log("UnloadUnusedAssets_Impl coroutine End");
    }
}
