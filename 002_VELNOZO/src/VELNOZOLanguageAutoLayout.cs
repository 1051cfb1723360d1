/*
 * Holds per-resolution RectTransform overrides for UI windows, keyed by asset bundle name and
 * loaded from a JSON text asset. LoadConfig requests the asset. The callback deserializes it into
 * s_AllLayout (bundle name, then resolution ID, then child path). If a resolution ID is already
 * set, SetCurrentResolution copies that resolution's entries into s_CurrentLanguageLayout and
 * clears s_AllLayout. ApplyResolution and the getters read only s_CurrentLanguageLayout.
 * SetCurrentResolution may run before or after the load, because the callback reapplies the stored
 * ID.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using UnityEngine;
using UnityEngine.UI;

public static class VELNOZOLanguageAutoLayout
{
    static Dictionary<string, VELNOZOLanguageLayout> s_AllLayout = new Dictionary<string, VELNOZOLanguageLayout>();
    static Dictionary<string, VELNOZOLanguageAutoLayoutResolution> s_CurrentLanguageLayout = new Dictionary<string, VELNOZOLanguageAutoLayoutResolution>();
    public static string s_DeviceLayoutContent = "";
    public static float s_landscapeLeftFactor = 1f;
    public static float s_landscapeRightFactor = -1f;
    public static float s_currentLandscapeFactor = 1f;
    public static string s_CurrentDeviceLayoutName;
    public class VELNOZOLanguageAutoLayoutResolution
    {
        public Dictionary<string, VELNOZOLanguageAutoLayoutResolutionInfo> childsResolution;
        //根据记录的布局信息对窗口进行设置
        public void Apply(GameObject gameObject)
        {
            RectTransform root = gameObject.GetComponent<RectTransform>();
            if(childsResolution != null)
            {
                var enumer = childsResolution.GetEnumerator();
                var parent = gameObject.transform;
                while(enumer.MoveNext())
                {
                    // Keys are child paths resolved with Transform.Find relative to the window
                    // root; a path that finds nothing is skipped.
                    var child = parent.Find(enumer.Current.Key);
                    if(child != null)
                    {
                        var resolutionInfo = child.GetComponent<RectTransform>();
                        if(resolutionInfo != null)
                        {
                            var cfg = enumer.Current.Value;
                            resolutionInfo.anchorMin = cfg.anchorMin;
                            resolutionInfo.anchorMax = cfg.anchorMax;
                            resolutionInfo.pivot = cfg.pivot;
                            resolutionInfo.sizeDelta = cfg.sizeDelta;
                            resolutionInfo.anchoredPosition = cfg.anchoredPosition;
                            resolutionInfo.localScale = cfg.localScale;
                            // Font size is applied only to entries flagged isText.
                            if (cfg.isText)
                                child.GetComponent<Text>().fontSize = cfg.fontSize;
                        }
                    }
                }
            } 
        }
        public void RemoveChildResolutionInfo(string path)
        {
            if(childsResolution != null)
            {
                if (childsResolution.ContainsKey(path))
                {
                    childsResolution.Remove(path);
                }
            }
        }
        public Vector3 GetChildResolutionAnchoredPosition(string childPath)
        {
            VELNOZOLanguageAutoLayoutResolutionInfo childConfig;
            // A missing window entry or child gives Vector3.zero, which cannot be told apart from
            // a stored zero position; a stored Vector2 comes back with z 0.
            if(childsResolution != null && childsResolution.TryGetValue(childPath, out childConfig))
                return childConfig.anchoredPosition;
            return Vector3.zero;
        }
        public Vector2 GetChildResolutionSizeDelta(string childPath)
        {
            VELNOZOLanguageAutoLayoutResolutionInfo childConfig;
            if (childsResolution != null && childsResolution.TryGetValue(childPath, out childConfig))
                return childConfig.sizeDelta;
            return Vector2.zero;
        }
    }
    public class VELNOZOLanguageLayout
    {
        public Dictionary<string, VELNOZOLanguageAutoLayoutResolution> resolutions = new Dictionary<string, VELNOZOLanguageAutoLayoutResolution>();
        public void SetLanguageLayoutResolution(string resolutionID, VELNOZOLanguageAutoLayoutResolution layoutResolution)
        {
            // Indexer assignment replaces any layout already stored for this ID.
            resolutions[resolutionID] = layoutResolution;
        }
        public void RemoveLanguageLayoutResolution(string resolutionID)
        {
            if(resolutions != null)
            {
                if (resolutions.ContainsKey(resolutionID))
                    resolutions.Remove(resolutionID);
            }
        }
        public bool IsEmpty()
        {
            return resolutions.Count <= 0;
        }
        public VELNOZOLanguageAutoLayoutResolution GetDeviceLayoutResolution(string resolutionID)
        {
            if(resolutions.TryGetValue(resolutionID, out var config))
                return config;
            return null;
        }
    }
    public struct VELNOZOLanguageAutoLayoutResolutionInfo
    {
        /// <summary>
        /// Plain data read from the JSON; Apply copies these fields onto the child's RectTransform.
        /// </summary>
        public bool isText;
        public int fontSize;
        public Vector2 anchorMin;
        public Vector2 anchorMax;
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
        public Vector2 pivot;
        public Vector3 localScale;
    }
    public static void SetCurrentResolution(string resolutionID)
    {
        // Null or empty IDs return before anything changes. Otherwise the ID is stored even if
        // nothing is loaded yet, so OnAssetLoadFinish can filter with it later.
        if (string.IsNullOrEmpty(resolutionID))
            return;
        s_CurrentDeviceLayoutName = resolutionID;
        //将当前分辨率的设备的布局配置拿出来
        s_CurrentLanguageLayout.Clear();
        // Windows without an entry for this ID get no overrides.
        foreach(var oneCSUILanguage in s_AllLayout)
        {
            var layoutResolution = oneCSUILanguage.Value.GetDeviceLayoutResolution(resolutionID);
            if(layoutResolution != null)
                s_CurrentLanguageLayout.Add(oneCSUILanguage.Key, layoutResolution);
        }
        // After this clear, a call with another ID finds nothing until LoadConfig runs again.
        s_AllLayout.Clear();
    }
    public static void ApplyResolution(string assetbundleName, GameObject gameObject)
    {
        // Windows with no entry for the current resolution are left as they are.
        if (s_CurrentLanguageLayout.TryGetValue(assetbundleName, out var resolution))
            resolution.Apply(gameObject);
    }
    public static Vector3 GetWindowChildResolutionAnchoredPosition(string assetBundleName, string childPath)
    {
        VELNOZOLanguageAutoLayoutResolution layout = null;
        if(s_CurrentLanguageLayout.TryGetValue(assetBundleName, out layout))
            return layout.GetChildResolutionAnchoredPosition(childPath);
        return Vector3.zero;
    }
    public static void LoadConfig(string assetBundleName, string configName)
    {
        AssetLoader.LoadAsset<TextAsset>(null, assetBundleName, configName, false, 1, OnAssetLoadFinish);
    }
    static void OnAssetLoadFinish(object[] data, TextAsset textAsset, IAssetRef newAssetRef)
    {
        s_DeviceLayoutContent = textAsset.text;
        // JSON null yields null, which is replaced below by an empty map so SetCurrentResolution
        // can iterate it.
        s_AllLayout = JsonConvert.DeserializeObject<Dictionary<string, VELNOZOLanguageLayout>>(s_DeviceLayoutContent);
        if(s_AllLayout == null)
            s_AllLayout = new Dictionary<string, VELNOZOLanguageLayout>();
        // If no ID was set yet, this call returns early and s_AllLayout stays loaded for a later
        // SetCurrentResolution.
        SetCurrentResolution(s_CurrentDeviceLayoutName);
    }
}
