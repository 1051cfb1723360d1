/*
 * Polls free device memory on a coroutine. When memory drops below lowMemoryValue, it clears
 * object pools, forces an asset unload and empties the shared clone pool. The first check comes
 * one interval after Start, not at once. After a clearing pass the next wait stretches to
 * checkIntervalInClearAfter, and it returns to normalCheckInterval once memory is back above the
 * threshold.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

using AssetBundleSystem.Loader;
using GameLogic;

public class LowMemoryChecker : MonoBehaviour
{
    public float normalCheckInterval = 60f;
    public float checkIntervalInClearAfter = 60f * 2;
    public float lowMemoryValue = 200f;//单位Mb

    public int cullCountInPool = -1;//必要情况下清理pool的数量。例如对象池A有5个实例，当传入的cullCountInPool为4时，会主动清理4个实例，留下最后一个
    public bool cullSelf = true;//是否清理自身（clearCountInPool会直接应用到自身上，而不是留下最后一个）
    public string[] cullSelfPoolNames;//清理自身的对象池名字

    private WaitForSeconds mNormalWait;
    private WaitForSeconds mClearAfterWait;
    private WaitForSeconds mWaitForSeconds;
    private Coroutine mCheckerCoroutine;

    //用于测试Editor下的清理
    public void TestClearAssetImmediate()
    {
        //清理所有的对象池 强制清理没有yield等待的资源
        AssetClearController.Instance.ClearAssetImmediate(cullCountInPool, cullSelf, cullSelfPoolNames);
    }

    private void Awake()
    {
        DontDestroyOnLoad(this);
        // Wait objects are built once here, so changing the intervals in the inspector after Awake
        // has no effect.
        mNormalWait = new WaitForSeconds(normalCheckInterval);
        mClearAfterWait = new WaitForSeconds(checkIntervalInClearAfter);
    }

    private void Start()
    {
        StartLowMemoryChecker();
    }

    public void StartLowMemoryChecker()
    {
        // Each start begins with the normal interval.
        mWaitForSeconds = mNormalWait;
        mCheckerCoroutine = StartCoroutine(StartLowMemoryCheckerEnumerator());
    }

    public void StopLowMemoryChecker()
    {
        // Stops only the coroutine most recently started through StartLowMemoryChecker.
        if (mCheckerCoroutine != null)
        {
            StopCoroutine(mCheckerCoroutine);
            mCheckerCoroutine = null;
        }
    }

    #region Shop system clear asset

    private void CheckSystemMemory()
    {
        float systemRemainMemory  = AssetClearController.Instance.GetSystemRemainMemory();
        if (ReleaseAssetController.supportToastLog)
        {
            Common.GameLogger.ShowToast(string.Format(CSTRING.GET_CN(11), systemRemainMemory), LogType.Warning, 3);
        }
        //执行清理对象池 和资产释放
        if (systemRemainMemory > 0 && systemRemainMemory < lowMemoryValue)
        {
            // A reading of zero or below never triggers clearing; with the default threshold of
            // 200, a reading of 150 triggers it and 250 does not.
            mWaitForSeconds = mClearAfterWait;
            AssetClearController.Instance.ClearAssetImmediate(cullCountInPool, cullSelf, cullSelfPoolNames);
            
            //清理HUDImage池
            if (Common.SharedSingletonBehaviour<CloneGameObjectInterface>.Instance != null)
            {
                Common.SharedSingletonBehaviour<CloneGameObjectInterface>.Instance.ClearAllItems(true);
            }
        }
        else
        {
            mWaitForSeconds = mNormalWait;
        }

    }
    /// <summary>
    /// 检测系统内存
    /// </summary>
    /// <returns></returns>
    IEnumerator StartLowMemoryCheckerEnumerator()
    {
        while (true)
        {
            // Waiting before each check means the interval chosen by one check governs the gap
            // before the next.
            yield return mWaitForSeconds;
            CheckSystemMemory();
        }
    }

    #endregion
}
