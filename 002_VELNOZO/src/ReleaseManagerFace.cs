/*
 * Owns the asset release policy. On Start it adds a ReleaseAssetController to its own object, sets
 * that controller's throttle interval and builds four checkers from the inspector settings. Each
 * LateUpdate advances every enabled checker by the frame delta. Checkers call back DoReleaseAction
 * to request a throttled unload and ResetAllChecker to restart every timer. OnDestroy lets each
 * checker unsubscribe.
 */
using PoolSystem;
using UnityEngine;

public class ReleaseManagerFace : MonoBehaviour
{
    public float releaseActionIntervalTime = 60.0f;//检测执行actionDispose的频率。

    public bool isOnReleaseByCloseWindow = true;//是否开启关闭界面时卸载资产项
    public bool isOnReleaseByTime = true;       //是否开启按时间卸载
    public float releaseIntervalTime = 300.0f;  //按时卸载时间间隔
    public bool isOnReleaseByNotInput = true;   //是否开启按键间隔时卸载
    public float releaseIntervalTimeByNotInput = 60.0f;//按键间隔执行卸载时间间隔
    public bool isOnReleasePoolAsset = true;//是否开启清空未使用过资源
    public float releaseIntervalReleasePoolAsset = 60.0f;//清空时间间隔
    public int releasePoolAssetCount = 1; //被清空的未使用资源数量

    public int searchCount = 1; //用于测试searchOldPrefabPoolAndClear的数量
    public void TestSearchOldPrefabPoolAndClear()
    {
        //根据releaseAssetController的卸载策略到另一个卸载策略的时间，销毁影响因素的数量
        //例如在卸载时间内（60s）点击了10个界面，那摩searchCount=2，则会销毁最后两个界面带来的影响
        //提供给GM工具手动调用销毁
        releaseAssetController.SearchOldAssetInPool(searchCount);
    }


    public ReleaseAssetController releaseAssetController = null;//ReleaseAssetController

    public ReleaseBase[] releaseCheckers;

    void Awake()
    {
        DontDestroyOnLoad(this);
    }
    void Start()
    {
        // AddComponent runs the controller's Awake immediately, so its singleton exists before any
        // checker is built.
        releaseAssetController = gameObject.AddComponent<ReleaseAssetController>();
        releaseAssetController.releaseIntervalTime = releaseActionIntervalTime;
        DontDestroyOnLoad(releaseAssetController);
        InitChecker();
    }
    void LateUpdate()
    {
        UpdateChecker();
    }

    void OnDestroy()
    {
        if (releaseCheckers != null)
        {
            for (int i = 0; i < releaseCheckers.Length; ++i)
            {
                releaseCheckers[i].OnDestroy();
            }
        }
        
    }

    public void DoReleaseAction()
    {
        // Goes through DoReleaseAsset, so requests made within releaseActionIntervalTime of the
        // last release are ignored.
        releaseAssetController.DoReleaseAsset();
    }

    public void ResetAllChecker()
    {
        if (releaseCheckers != null)
        {
            for (int i = 0; i < releaseCheckers.Length; ++i)
            {
                releaseCheckers[i].ResetChecker();
            }
        }
      
    }

    void UpdateChecker()
    {
        if (releaseCheckers != null)
        {
            for (int i = 0; i < releaseCheckers.Length; ++i)
            {
                // ReleaseByCloseWindow does its work from its event subscription, so this loop
                // does not drive it.
                if (releaseCheckers[i].IsOn) { releaseCheckers[i].Update(Time.deltaTime); }
            } 
        }
    }

    void InitChecker()
    {
        // Array order is also update order; releaseCheckers stays null until Start, which
        // ResetAllChecker and OnDestroy allow for.
        releaseCheckers = new ReleaseBase[4];
        releaseCheckers[0] = new ReleaseByNotInput(isOnReleaseByNotInput, releaseIntervalTimeByNotInput);
        releaseCheckers[1] = new ReleaseByCloseWindow(isOnReleaseByCloseWindow);
        releaseCheckers[2] = new ReleaseByTime(isOnReleaseByTime,releaseIntervalTime);
        releaseCheckers[3] = new ReleasePoolAsset(isOnReleasePoolAsset, releaseIntervalReleasePoolAsset, releasePoolAssetCount);

        for (int i = 0; i < releaseCheckers.Length; ++i)
        {
            releaseCheckers[i].Init(this);
        }
    }
}
