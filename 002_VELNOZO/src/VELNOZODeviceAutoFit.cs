/*
 * Stores per-device UI layout overrides for windows, keyed by asset bundle name and loaded from
 * JSON. LoadConfig loads a TextAsset, and OnAssetLoadFinish deserializes it into s_AllLayout
 * (window name, then resolution ID, then layout) and calls SetCurrentResolution. That call keeps
 * only the chosen resolution's entries in s_CurrentDeviceLayout and drops the full table.
 * ApplyResolution then writes the stored rect values onto a window and its named children, and the
 * getters return stored values or zero. A landscape factor scales a per-element notch offset, and
 * orientation changes send UPDATE_RESOLUTION_ONLY_POSITION.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using MessageSystem;
using UIMotion;
using UnityEngine;
using System;

public static class VELNOZODeviceAutoFit
{
    /// <summary>
    /// 保存所有设备分辨率配置
    /// </summary>
    private static Dictionary<string, VELNOZODeviceLayout> s_AllLayout = new Dictionary<string, VELNOZODeviceLayout>();

    /// <summary>
    /// 保存当前设备分辨率配置
    /// </summary>
    private static Dictionary<string, VELNOZODeviceLayoutResolution> s_CurrentDeviceLayout = new Dictionary<string, VELNOZODeviceLayoutResolution>();

    /// <summary>
    /// The last resolution ID set. OnAssetLoadFinish reuses it, so an ID set before the config
    /// arrives still takes effect.
    /// </summary>
    public static string s_CurrentDeviceLayoutName;
    /// <summary>
    /// The raw JSON text of the most recently loaded config.
    /// </summary>
    public static string s_DeviceLayoutContent = "";
    
    /// <summary>
    /// These multiply an element's direction to decide how much of offsetForBang is applied.
    /// Direction 1 with factor −1 gives −1, which is clamped to 0, so no offset is applied.
    /// </summary>
    public static float s_landscapeLeftFactor = 1f;
    public static float s_landscapeRightFactor = -1f;
    /// <summary>
    /// Only LandscapeLeft and LandscapeRight change this value; any other orientation keeps the
    /// previous one.
    /// </summary>
    public static float s_currentLandscapeFactor = 1f;
    
    public static void SetLandscapeFactor(float leftFactor,float rightFactor)
    {
        s_landscapeLeftFactor = leftFactor;
        s_landscapeRightFactor = rightFactor;
        // Re-evaluates the current screen orientation so that the new factors apply at once.
        SetLandscape(Screen.orientation);
    }
    
    public static void SetLandscape(ScreenOrientation orientation)
    {
        if (orientation == ScreenOrientation.LandscapeLeft || orientation == ScreenOrientation.LandscapeLeft)
        {
            s_currentLandscapeFactor = s_landscapeLeftFactor;
        }
        else if (orientation == ScreenOrientation.LandscapeRight)
        {
            s_currentLandscapeFactor = s_landscapeRightFactor;
        }
        // The message is sent for every orientation, even when the factor has not changed.
        MsgDispatcher.SendMessage(GlobalEventType.UPDATE_RESOLUTION_ONLY_POSITION);
    }
    
    /// <summary>
    /// 设置当前设备适配字典
    /// </summary>
    /// <param name="resolutionID"></param>
    public static void SetCurrentResolution(string resolutionID)
    {
        // A null or empty ID leaves the previous name and table untouched.
        if (string.IsNullOrEmpty(resolutionID)) return;
        s_CurrentDeviceLayoutName = resolutionID;
        // The table is rebuilt from scratch; windows with no entry for this ID get none, so
        // ApplyResolution leaves them as authored.
        s_CurrentDeviceLayout.Clear();
        foreach (var pair in s_AllLayout)
        {
            VELNOZODeviceLayoutResolution layoutResolution = pair.Value.GetDeviceLayoutResolution(resolutionID);
            if (layoutResolution != null)
            {
                s_CurrentDeviceLayout.Add(pair.Key, layoutResolution);
            }
        }
        // After filtering, the full table is discarded, so a later call with another ID finds
        // nothing until the config is loaded again.
        s_AllLayout.Clear();
    }

    /// <summary>
    /// 根据设备进行UI显示适配
    /// </summary>
    /// <param name="assetbundleName">资源包名（实际上打包的AB也能在资源包名下面显示适配）</param>
    /// <param name="gameObject">窗口游戏物体</param>
    public static void ApplyResolution(string assetbundleName, GameObject gameObject)
    {
        VELNOZODeviceLayoutResolution layoutResolution;

        // An unknown window name does nothing.
        if (s_CurrentDeviceLayout.TryGetValue(assetbundleName, out layoutResolution))
        {
            layoutResolution.Apply(gameObject);
        }
    }

    /// <summary>
    /// 获取窗口再该设备的AnchoredPosition位置
    /// </summary>
    /// <param name="assetBundleName">资源包名（实际上打包的AB也能显示适配）</param>
    /// <returns></returns>
    public static Vector3 GetWindowResolutionAnchoredPosition(string assetBundleName)
    {
        VELNOZODeviceLayoutResolution layoutResolution = null;
        if (s_CurrentDeviceLayout.TryGetValue(assetBundleName, out layoutResolution))
        {
            return layoutResolution.resolutionInfo.anchoredPosition;
        }

        // Zero is returned when the window has no layout for this device, and it cannot be told
        // apart from a stored zero.
        return Vector3.zero;
    }
    
    /// <summary>
    /// 获取窗口子物体再该设备的AnchoredPosition位置
    /// </summary>
    /// <param name="assetBundleName">资源包名（实际上打包的AB也能显示适配）</param>
    /// <param name="childPath">子物体路径（相对于预制体，不包含根节点名称）</param>
    /// <returns></returns>
    public static Vector3 GetWindowChildResolutionAnchoredPosition(string assetBundleName, string childPath)
    {
        VELNOZODeviceLayoutResolution layoutResolution = null;
        if (s_CurrentDeviceLayout.TryGetValue(assetBundleName, out layoutResolution))
        {
            // childPath is relative to the prefab root, as used by Transform.Find in Apply.
            return layoutResolution.GetChildResolutionAnchoredPosition(childPath);
        }
        return Vector3.zero;
    }
    
    public static Vector2 GetWindowResolutionSizeDelta(string assetBundleName)
    {
        VELNOZODeviceLayoutResolution layoutResolution = null;
        if (s_CurrentDeviceLayout.TryGetValue(assetBundleName, out layoutResolution))
        {
            return layoutResolution.resolutionInfo.sizeDelta;
        }
        return Vector2.zero;
    }
    
    public static Vector2 GetWindowChildResolutionSizeDelta(string assetBundleName, string childPath)
    {
        VELNOZODeviceLayoutResolution layoutResolution = null;
        if (s_CurrentDeviceLayout.TryGetValue(assetBundleName, out layoutResolution))
        {
            return layoutResolution.GetChildResolutionSizeDelta(childPath);
        }
        return Vector2.zero;
    }

    #region 设备适配
    /// <summary>
    /// 当前设备适配结构体：记录UI窗口在该设备分辨率的宽高比，锚点，偏移量等
    /// 2020-09-05新增：脱离适配相关
    /// </summary>
    public struct VELNOZODeviceLayoutResolutionInfo
    {
        public bool isDislodgeAction;//脱离适配和自身位置适配（一般用于全面屏手机的布局）
        public Vector2 anchorMin;
        public Vector2 anchorMax;
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
        public Vector2 pivot;
        public Vector3 localScale;
        
        //横屏布局下可能是边缘，0表示不影响，正值右边，负值左边
        public int direction;
        /// <summary>
        /// This offset is added to anchoredPosition, scaled by direction ×
        /// s_currentLandscapeFactor, with negative products clamped to 0. For example, direction 1,
        /// factor 1 and offset (40,0) shift the element 40 to the right; with factor −1 there is no
        /// shift, and direction 2 doubles it.
        /// </summary>
        public Vector2 offsetForBang;
    }

    /// <summary>
    /// 当前设备适配类：记录UI窗口在该设备分辨率的宽高比，锚点，偏移量等
    /// </summary>
    public class VELNOZODeviceLayoutResolution
    {
        public VELNOZODeviceLayoutResolutionInfo resolutionInfo;
        /// <summary>
        /// Keyed by child path relative to the window root.
        /// </summary>
        public Dictionary<string, VELNOZODeviceLayoutResolutionInfo> childsResolution;
        
        /// <summary>
        /// 适配 UI
        /// </summary>
        /// <param name="gameObject">窗口游戏物体</param>
        public void Apply(GameObject gameObject)
        {
            //播放动效中调用出错
            if (resolutionInfo.isDislodgeAction)
            {
                // When isDislodgeAction is set, every UITransition under the window is disabled,
                // has entry-on-enable turned off and is stopped before the layout is written, and
                // it stays disabled for this instance.
                UITransition[] transitions =
                    gameObject.GetComponentsInChildren<UITransition>();
                
                if (null != transitions && transitions.Length > 0)
                {
                    for (int i = 0; i < transitions.Length; i++)
                    {
                        transitions[i].enabled = false;
                        transitions[i].CallEntryWhenEnanbled = false;
                        transitions[i].StopTransition();
                    }
                }
            }

            RectTransform layoutTransform = gameObject.GetComponent<RectTransform>();

            // A window without a RectTransform skips the root values, but its children are still
            // processed.
            if (null != layoutTransform)
            {
                layoutTransform.anchorMin = resolutionInfo.anchorMin;
                layoutTransform.anchorMax = resolutionInfo.anchorMax;
                layoutTransform.pivot = resolutionInfo.pivot;
                layoutTransform.sizeDelta = resolutionInfo.sizeDelta;
                float direction = resolutionInfo.direction * s_currentLandscapeFactor;
                if (direction < 0) direction = 0;
                layoutTransform.anchoredPosition = resolutionInfo.anchoredPosition + resolutionInfo.offsetForBang * direction;
                layoutTransform.localScale = resolutionInfo.localScale;
            }

            if (null != childsResolution)
            {
                // Children not found by path, or lacking a RectTransform, are skipped silently.
                var childsEnumerator = childsResolution.GetEnumerator();
                Transform gameObjectTransform = gameObject.transform;
                while (childsEnumerator.MoveNext())
                {
                    var child = gameObjectTransform.Find(childsEnumerator.Current.Key);
                    if (child != null)
                    {
                        RectTransform childTransform = child.GetComponent<RectTransform>();
                        if (null != childTransform)
                        {
                            var resInfo = childsEnumerator.Current.Value;
                            childTransform.anchorMin = resInfo.anchorMin;
                            childTransform.anchorMax = resInfo.anchorMax;
                            childTransform.pivot = resInfo.pivot;
                            childTransform.sizeDelta = resInfo.sizeDelta;

                            float direction = resInfo.direction * s_currentLandscapeFactor;
                            if (direction < 0) direction = 0;
                            childTransform.anchoredPosition = resInfo.anchoredPosition + resInfo.offsetForBang * direction;
                            
                            childTransform.localScale = resInfo.localScale;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 从记录器中移除自身的子对象
        /// </summary>
        /// <param name="path">路径</param>
        public void RemoveChildResolutionInfo(string path)
        {
            if (null != childsResolution)
            {
                // A path that is not present does nothing.
                if (childsResolution.ContainsKey(path))
                {
                    childsResolution.Remove(path);
                }
            }
        }
        
        public Vector3 GetChildResolutionAnchoredPosition(string childPath)
        {
            VELNOZODeviceLayoutResolutionInfo resolutionInfo;
            if(childsResolution != null && childsResolution.TryGetValue(childPath, out resolutionInfo))
            {
                return resolutionInfo.anchoredPosition;
            }
            return Vector3.zero;
        }

        public Vector2 GetChildResolutionSizeDelta(string childPath)
        {
            VELNOZODeviceLayoutResolutionInfo resolutionInfo;
            if (childsResolution != null && childsResolution.TryGetValue(childPath, out resolutionInfo))
            {
                return resolutionInfo.sizeDelta;
            }
            return Vector2.zero;
        }
    }

    /// <summary>
    /// 设备适配自测类：不同分辨率下的设备适配结构体
    /// </summary>
    public class VELNOZODeviceLayout
    {
        /// <summary>
        /// Keyed by resolution ID; SetDeviceLayoutResolution overwrites any existing entry.
        /// </summary>
        public Dictionary<string, VELNOZODeviceLayoutResolution> resolutions = new Dictionary<string, VELNOZODeviceLayoutResolution>();

        /// <summary>
        /// 将记录设置在当前设备分辨率中
        /// </summary>
        /// <param name="resolutionID">分辨率标识</param>
        /// <param name="layoutResolution">记录</param>
        public void SetDeviceLayoutResolution(string resolutionID, VELNOZODeviceLayoutResolution layoutResolution)
        {
            resolutions[resolutionID] = layoutResolution;
        }

        /// <summary>
        /// 从当前分辨率记录中移除对应记录
        /// </summary>
        /// <param name="resolutionID"></param>
        public void RemoveDeviceLayoutResolution(string resolutionID)
        {
            if (null != resolutions)
            {
                if (resolutions.ContainsKey(resolutionID))
                {
                    resolutions.Remove(resolutionID);
                }
            }
        }

        /// <summary>
        /// 所有窗口是否都没有设备适配数据
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            if (resolutions.Count <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取当前设备的适配数据
        /// </summary>
        /// <param name="resolutionID">当前设备分辨率拼的ID标识</param>
        /// <returns>找到返回否则null</returns>
        public VELNOZODeviceLayoutResolution GetDeviceLayoutResolution(string resolutionID)
        {
            VELNOZODeviceLayoutResolution layoutResolution = null;
            // On a miss, TryGetValue leaves null, and callers treat null as no layout for that
            // device.
            resolutions.TryGetValue(resolutionID, out layoutResolution);
            return layoutResolution;
        }
    }

    /// <summary>
    /// 加载配置文件
    /// </summary>
    /// <param name="assetBundleName">ab包名</param>
    /// <param name="configName">配置文件的名字</param>
    public static void LoadConfig(string assetBundleName, string configName)
    {
        // The result arrives in OnAssetLoadFinish; loading again replaces the whole table.
        AssetLoader.LoadAsset<TextAsset>(null, assetBundleName, configName, false, 1, OnAssetLoadFinish, null, eABLoadPriority.UI);
    }

    private static void OnAssetLoadFinish(object[] data, TextAsset textAsset, IAssetRef newAssetRef)
    {
        s_DeviceLayoutContent = textAsset.text;
        // JSON must map window name to VELNOZODeviceLayout; a null result, such as from a "null"
        // literal, falls back to an empty table.
        s_AllLayout = JsonConvert.DeserializeObject<Dictionary<string, VELNOZODeviceLayout>>(s_DeviceLayoutContent);
        if (s_AllLayout == null)
        {
            s_AllLayout = new Dictionary<string, VELNOZODeviceLayout>();
        }
        // If no ID has been set yet, this returns without filtering, and the full table is kept
        // for a later SetCurrentResolution call.
        SetCurrentResolution(s_CurrentDeviceLayoutName);
    }

    #endregion
}
