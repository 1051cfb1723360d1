/*
 * Loads UI window prefabs from asset bundles and places them under the game's UI canvases for the
 * Lua side. ShowWindow records a pending load under a caller-chosen key in s_OnLoadingWindow and
 * starts an asset load. OnWindowPrefabLoaded later finds that record by key, removes it,
 * instantiates the prefab through CreateWindow and passes the new window to the stored callback.
 * CancelShowWindow only drops the record, so a load that finishes afterwards creates no window.
 * Pending-load records are pooled WindowLoadInfo objects, and each one is recycled as soon as it
 * leaves the dictionary.
 */
using System.Collections.Generic;
using VELNOZO;
using Pools;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
namespace Lua
{
    public static class UIManager
    {
        /// <summary>
        /// LoadWindow, PreLoadWindow and LoadDialogWindow each pass one of these as the completion
        /// callback. The delegate is copied into the load record when the call is made, so
        /// reassigning a field later does not affect loads already pending.
        /// </summary>
        public static UnityEngine.Events.UnityAction<string, VELNOZOWindowLua> sOnVELNOZOWindowLuaLoaded = null;
        public static UnityEngine.Events.UnityAction<string, VELNOZOWindowLua> sOnVELNOZOPreloadWindowLuaLoaded = null;
        public static UnityEngine.Events.UnityAction<string, VELNOZOWindowLua> sOnDialogLoaded = null;
        public static int safeAreaOffset = 0;

        [APILevel(22, "20231117刘海屏偏移量适配", null)]
        public static void SetSafeAreaOffset(int valueOffset)
        {
            safeAreaOffset = valueOffset;
        }

        /// <summary>
        /// Passes a null asset name, so the asset to load inside the bundle is left to AssetLoader.
        /// </summary>
        public static int LoadWindow(string key, string abname, int canvasIndex, bool enableDownload)
        {
            return ShowWindow(key, abname, null, canvasIndex, enableDownload, sOnVELNOZOWindowLuaLoaded);
        }

        public static int PreLoadWindow(string key, string abname, int canvasIndex, bool enableDown)
        {
            return ShowWindow(key, abname, null, canvasIndex, enableDown, sOnVELNOZOPreloadWindowLuaLoaded);
        }

        public static int LoadDialogWindow(string key, string abname, int canvasIndex, bool enableDown)
        {
            return ShowWindow(key, abname, null, canvasIndex, enableDown, sOnDialogLoaded);
        }

        /// <summary>
        /// 在指定位置插入画布
        /// </summary>
        /// <param name="index"></param>
        /// <param name="go"></param>
        public static void InsertCanvas(int index, GameObject go)
        {
            VELNOZOManager.Instance.UICanvas.Insert(index, go.transform);
        }

        public static VELNOZOWindowLua CreateWindow(GameObject prefab, int canvasIndex, string abname)
        {
            // A negative index means "use the prefab's own CanvasIndex", so the prefab must carry
            // a VELNOZOWindowLua component or this line throws.
            if (canvasIndex < 0)
                canvasIndex = prefab.GetComponent<VELNOZOWindowLua>().CanvasIndex;   //从windowLua 获取锚点， windowlua是CSGUIWindow的子类运行时，canvasIndex必须在prefab上
            // The parent canvas is resolved from both the index and the bundle name, then the
            // clone is created under it without instantiating in world space.
            Transform uicanvas = VELNOZOManager.Instance.GetUICanvas(canvasIndex, abname);
            GameObject go = CloneUtility.CloneGameObject(prefab, uicanvas, false);

            // The clone gets its resolution fitting before its VELNOZOWindowLua is read and tagged
            // with the bundle it came from.
            VELNOZODeviceAutoFit.ApplyResolution(abname, go);
            VELNOZOWindowLua windowScript = go.GetComponent<VELNOZOWindowLua>();
            //标记来自permanent assetbundle, 且未被手动释放资源的ui
            windowScript.assetRef = PoolSystem.AssetCacheManager.GetCachedAsset(abname);
            windowScript.assetBundleName = abname; 
            return windowScript;
        }

        /// <summary>
        /// Same as CreateWindow, but the caller supplies the parent transform, so no canvas index
        /// or canvas lookup is involved.
        /// </summary>
        public static VELNOZOWindowLua CreateSubWindow(GameObject prefab, Transform parent, string abname)
        {
            GameObject go = CloneUtility.CloneGameObject(prefab, parent, false);
            VELNOZODeviceAutoFit.ApplyResolution(abname, go);
            VELNOZOWindowLua windowScript = go.GetComponent<VELNOZOWindowLua>();
            windowScript.assetBundleName = abname;
            //标记来自permanent assetbundle, 且未被手动释放资源的ui
            windowScript.assetRef = PoolSystem.AssetCacheManager.GetCachedAsset(abname);
            windowScript.assetBundleName = abname;
            return windowScript;
        }

        public static void PreloadHUD(int typeIndex, int count)
        {
        }

        public static void PreloadHUDFlowText(int preloadCount, int which, int whichParent)
        {
        }

        /// <summary>
        /// Swaps every InputField under go, inactive ones included, for an InputFieldEx on the same
        /// object. It keeps the text component, the placeholder and the existing change and
        /// end-edit event objects.
        /// </summary>
        private static void ReplayInputFiled(GameObject go)
        {
            if (go != null)
            {
                var inputFields = go.GetComponentsInChildren<InputField>(true);
                if (inputFields != null)
                {
                    for (int i = 0; i < inputFields.Length; i++)
                    {
                        var input = inputFields[i];
                        GameObject botherGo = input.gameObject;
                        Text Text = input.textComponent;
                        Graphic placeholder = input.placeholder;
                        InputField.OnChangeEvent OnValueChanged = input.onValueChanged;
                        InputField.EndEditEvent OnEndEdit = input.onEndEdit;
                        // The references were read into locals above because they cannot be read
                        // from the component once it has been destroyed.
                        Object.DestroyImmediate(input);
                        var inputEx = botherGo.AddComponent<InputFieldEx>();
                        inputEx.textComponent = Text;
                        inputEx.placeholder = placeholder;
                        if (OnValueChanged != null)
                            inputEx.onValueChanged = OnValueChanged;
                        if (OnEndEdit != null)
                            inputEx.onEndEdit = OnEndEdit;
                    }
                }
            }
        }


        /// <summary>
        /// Returns 1 when the bundle needs no download, 0 when a download is needed and has been
        /// started, and -1 when a download is needed but enableDownload is false. In the -1 case
        /// nothing is recorded or loaded.
        /// </summary>
        public static int ShowWindow(
            string key, 
            string abname, 
            string assetname,
            int canvasIndex, 
            bool enableDownload, 
            UnityEngine.Events.UnityAction<string, VELNOZOWindowLua> callback)
        {
            //这个Key只是用于记载ui的加载过程，并不是真正UI名字，
            //不用的时候要清除
            WindowLoadInfo loadInfo;
            // A second call with a key that is still loading starts no new load. It only replaces
            // the canvas index and callback on the existing record, then returns that record's
            // download status.
            if (s_OnLoadingWindow.TryGetValue(key, out loadInfo))
            {
                loadInfo.canvasIndex = canvasIndex;
                loadInfo.callback = callback;
                Debug.LogErrorFormat("Invoking ShowWindow with Existing Window {0} overwrite canvasIndex callback", key);
                //是否需要下载依赖资源包
                if (!loadInfo.needDownload)
                    return 1;
                else
                    return 0;
            }

            int iRet = 1;

            bool success = false;
            UpdateSystem.AssetBundleInfo abInfo = null;
            // A true success here is treated as "needs download": it is stored as needDownload and
            // drives the -1 and 0 results. For example, success true with enableDownload false
            // returns -1 without loading anything.
            AssetBundleCacheManager.Instance.SearchAssetbundleURL(abname, out success, out abInfo);

            if (success && !enableDownload)    //不允许下载
                return -1;

            // The record is stored before the load starts, so OnWindowPrefabLoaded can always find
            // it by key unless the window is cancelled first.
            loadInfo = WindowLoadInfo.Get(abname, canvasIndex, callback, success);
            s_OnLoadingWindow[key] = loadInfo;

            // The key rides along in the args array and is the only link back to the record when
            // the prefab arrives.
            AssetBundleSystem.Loader.AssetLoader.LoadAssetAsGameObject(
                new object[] { key },
                abname,
                assetname,
                false,
                iRet,
                OnWindowPrefabLoaded,
                null,
                AssetBundleSystem.Loader.eABLoadPriority.Medium
                );

            if (!success)
                return 1;   //已经加载完成
            else
                return 0;   //未加载完成，需要下载
        }

        public static void CancelShowWindow(string name)
        {
            RemoveShowWindow(name);
        }

        /// <summary>
        /// Removes the record and returns it to the pool. A key that is not pending is ignored.
        /// </summary>
        private static void RemoveShowWindow(string key)
        {
            WindowLoadInfo loadInfo;
            if (s_OnLoadingWindow.TryGetValue(key, out loadInfo))
            {
                s_OnLoadingWindow.Remove(key);
                loadInfo.Recycle();
            }
        }

        private static void OnWindowPrefabLoaded(object[] args, GameObject prefab, IAssetRef assetRef)
        {
            string key = args[0] as string;
            WindowLoadInfo loadInfo;

            // A missing key means the load was cancelled, so the loaded prefab is not
            // instantiated.
            if (!s_OnLoadingWindow.TryGetValue(key, out loadInfo))
                return;

            int canvasIndex = loadInfo.canvasIndex;
            UnityEngine.Events.UnityAction<string, VELNOZOWindowLua> callback = loadInfo.callback;
            string abname = loadInfo.assetBundleName;
            // The record's fields are copied out first because recycling hands the object back to
            // the pool, where it can be reset or reused.
            RemoveShowWindow(key);
            VELNOZOWindowLua windowScript = CreateWindow(prefab, canvasIndex, abname);
            // The window object is renamed to the load key, so a later lookup by that key finds
            // this window rather than the prefab name.
            windowScript.gameObject.name =  key;
            
            if (callback != null)
                callback(key, windowScript);
        }            

        #region CancelInvoke

        /// <summary>
        /// A pooled record of one pending window load. OnRecycle resets the canvas index to -1 and
        /// clears the bundle name, callback and download flag.
        /// </summary>
        public class WindowLoadInfo : IRecyclable
        {
            public string assetBundleName;
            public int canvasIndex;
            public UnityEngine.Events.UnityAction<string, VELNOZOWindowLua> callback;
            public bool needDownload;

            public void OnRecycle()
            {
                assetBundleName = null;
                canvasIndex = -1;
                callback = null;
                needDownload = false;
            }
            
            public void Recycle()
            {
                ObjectRecyclablePool<WindowLoadInfo>.Recycle(this);
            }
            
            public static WindowLoadInfo Get(string assetBundleName, int canvasIndex, UnityEngine.Events.UnityAction<string, VELNOZOWindowLua> callback, bool needDownload)
            {
                var loadInfo = ObjectRecyclablePool<WindowLoadInfo>.Get();
                loadInfo.assetBundleName = assetBundleName;
                loadInfo.canvasIndex = canvasIndex;
                loadInfo.callback = callback;
                loadInfo.needDownload = needDownload;
                return loadInfo;
            }
        }
        
        /// <summary>
        /// Holds one entry per key while that key's load is pending. Entries leave on load
        /// completion or cancellation.
        /// </summary>
        private static Dictionary<string, WindowLoadInfo> s_OnLoadingWindow = new System.Collections.Generic.Dictionary<string, WindowLoadInfo>();

        #endregion
    }
}
