/*
 * Loads every TextAsset in the "actions.ab" bundle once and hands each one to the ActionGroupPool
 * singleton, then marks loading as finished in a static flag. ActionDataSourceLoaderRequest can be
 * yielded from a coroutine: its MoveNext keeps returning true until OnLoadFinish has set that
 * flag, and Init arranges for OnLoadFinish to run through the loader callback.
 */
using ActionSystem;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
namespace AssetBundleSystem.Loader
{

    public class ActionDataSourceLoaderRequest : IEnumerator
    {
        public delegate void ProgressCallback(int i, int max);

        public ProgressCallback onProgress;

        public object Current
        {
            get
            {
                return null;
            }
        }

        public bool MoveNext()
        {
            return !ActionDataSourceLoader.IsLoadedFinish();
        }
        public void Reset()
        {

        }
    }

    public static class ActionDataSourceLoader
    {
        private static bool s_isLoadFinish = false;

        public static bool Init()
        {
            ActionSystem.ActionDefine.Initialize();
            AssetLoader.LoadAssetList<TextAsset>(null, "actions.ab", true, OnLoadFinish);
            return true;
        }

        public static void OnLoadFinish(object[] args, TextAsset[] allactions
            , IAssetRef assetRef)
        {
            assetRef.unloadFlag = eUnLoadFlag.eLazyUnloadOnce;
            var pool = Common.Singleton<ActionGroupPool>.Instance();
            for (int idx = 0; idx < allactions.Length; ++idx)
            {
                var act = allactions[idx];
                pool.CreateActionDataSource(act);
            }
            // The flag is set only after every asset has reached the pool, and nothing here resets
            // it, so later waits finish at once.
            s_isLoadFinish = true;
        }

        public static bool IsLoadedFinish()
        {
            return s_isLoadFinish;
        }
    }
}
