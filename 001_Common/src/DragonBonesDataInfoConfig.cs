/*
 * Resolves display and body names to asset locations from a loaded DragonBonesAssetData table and
 * caches the results. ReadDragonBonesDataInfo loads the table from a RawFile, and
 * WriteDragonBonesDataInfo saves one. GetSlotInfo and GetBodyInfo look up a name, optionally with
 * the "_s" suffix for the small variant. Each turns the name's index list into names through the
 * table's arrays and caches the outcome. A small lookup that finds nothing retries with the plain
 * name, and only then logs an error and returns null.
 */
using UnityEngine;
using System.Collections.Generic;
using ConfigData;

public class DragonBonesDataInfoConfig : Common.Singleton<DragonBonesDataInfoConfig> {

    /// <summary>
    /// Replaced by each successful ReadDragonBonesDataInfo; the two caches below are not cleared
    /// when that happens.
    /// </summary>
    DragonBonesAssetData m_DragonBonesAssetConfig = new DragonBonesAssetData();
    /// <summary>
    /// Keyed by the suffixed key name, so the small and normal entries for one display are cached
    /// separately.
    /// </summary>
    Dictionary<string, DragonSlotInfo> m_DragonSlotInfos = new Dictionary<string, DragonSlotInfo>();
    /// <summary>
    /// Holds whole SlotLoadInfo objects, so repeated GetBodyInfo calls for one key return the same
    /// instance.
    /// </summary>
    Dictionary<string, SlotLoadInfo> m_DragonBodyInfos = new Dictionary<string, SlotLoadInfo>();

    /// <summary>
    /// 判断是否应该加载小号地图
    /// </summary>
    /// <param name="displayName"></param>
    /// <param name="isSmall"></param>
    /// <returns></returns>
    public static string GetKeyName(string displayName, bool isSmall) {
        // For example, GetKeyName("hat", true) gives "hat_s" and GetKeyName("hat", false) gives
        // "hat".
        if (isSmall) {
            return string.Format("{0}_s", displayName);
        }
        return displayName;
    }

    /// <summary>
    /// 取得slot的下载路径
    /// </summary>
    /// <param name="displayName"></param>
    /// <returns></returns>
    public SlotLoadInfo GetSlotInfo(string displayName, bool isSmall = false) {
        DragonSlotInfo slotInfo;
        string keyName = GetKeyName(displayName, isSmall);
        if (m_DragonSlotInfos.TryGetValue(keyName, out slotInfo)) {
            // A new SlotLoadInfo wraps the cached DragonSlotInfo on every hit, so callers get
            // separate wrappers that share one slot info.
            SlotLoadInfo info = new SlotLoadInfo();
            info.slotInfo = slotInfo;
            info.targetSlot = slotInfo.slotName;
            
            // The slot key follows the requested size: a slot named "hair" looked up small gives
            // slotKey "hair_s".
            info.slotKey = GetKeyName(slotInfo.slotName, isSmall);
            
            return info;
        }
        
        List<int> indexs;
        // The index list is read by position: 0 is the asset bundle, 1 the dragon bones name, 2
        // the armature, 3 the slot name and 4 the animation armature. Positions 2 and 4 both index
        // into ArmatureName.
        if (m_DragonBonesAssetConfig.DisplayIndex.TryGetValue(keyName, out indexs)) {
            var info = new DragonSlotInfo();
            info.abName = m_DragonBonesAssetConfig.AssetBundles[indexs[0]];
            info.dragonBonesName = m_DragonBonesAssetConfig.DragonBonesName[indexs[1]];
            info.armatureName = m_DragonBonesAssetConfig.ArmatureName[indexs[2]];
            info.slotName = m_DragonBonesAssetConfig.SlotName[indexs[3]];
            info.animArmatureName = m_DragonBonesAssetConfig.ArmatureName[indexs[4]];
            info.displayName = displayName;
            // Add cannot collide here because the cache lookup above missed for this key.
            m_DragonSlotInfos.Add(keyName, info);

            SlotLoadInfo slotLoadInfo = new SlotLoadInfo();
            slotLoadInfo.slotInfo = info;
            slotLoadInfo.targetSlot = info.slotName;

            slotLoadInfo.slotKey = GetKeyName(info.slotName, isSmall);
        
            return slotLoadInfo;
        }

        

        // The retry with the plain name caches and returns the normal-size entry, whose slotKey
        // has no suffix.
        if (isSmall) {
            return GetSlotInfo(displayName, false);
        }

        Debug.LogErrorFormat("没有找到slot:{0}", displayName);
        return null;
    }

    /// <summary>
    /// 取得body的下载路径
    /// </summary>
    /// <param name="armatureName"></param>
    /// <returns></returns>
    public SlotLoadInfo GetBodyInfo(string armatureName, bool isSmall = false) {

        // Builds the same key that GetKeyName would.
        string keyName = armatureName;
        if (isSmall) {
            keyName = string.Format("{0}_s", keyName);
        }

        SlotLoadInfo bodyInfo;
        if (m_DragonBodyInfos.TryGetValue(keyName, out bodyInfo)) {
            return bodyInfo;
        }

        List<int> indexs;
        if (m_DragonBonesAssetConfig.BodyIndex.TryGetValue(keyName, out indexs)) {
            var info = new SlotLoadInfo();
            var slotInfo = new DragonSlotInfo();
            info.slotInfo = slotInfo;
            // Body entries use four positions: 0 bundle, 1 dragon bones name, 2 armature and 3
            // animation armature. The slot name, display name, targetSlot and slotKey stay unset.
            slotInfo.abName = m_DragonBonesAssetConfig.AssetBundles[indexs[0]];
            slotInfo.dragonBonesName = m_DragonBonesAssetConfig.DragonBonesName[indexs[1]];
            slotInfo.armatureName = m_DragonBonesAssetConfig.ArmatureName[indexs[2]];
            slotInfo.animArmatureName = m_DragonBonesAssetConfig.ArmatureName[indexs[3]];
            m_DragonBodyInfos.Add(keyName, info);
            return info;
        }

        if (isSmall) {
            return GetBodyInfo(armatureName, false);
        }

        Debug.LogErrorFormat("没有找到body:{0}", armatureName);
        return null;
    }

    /// <summary>
    /// 从下载地址下载动态关联信息
    /// </summary>
    /// <param name="root"></param>
    /// <param name="localUrl"></param>
    /// <returns></returns>
    public bool ReadDragonBonesDataInfo(string root, string localUrl) {
        RawFile raw = new RawFile();
        // On a failed read the previous table stays in place and false is returned.
        if (raw.ReadData(root, localUrl)) {
            m_DragonBonesAssetConfig = new DragonBonesAssetData();
            m_DragonBonesAssetConfig.Read(raw);
            return true;
        }
        return false;
    }

    public static bool WriteDragonBonesDataInfo(DragonBonesAssetData dbAssetConfig, string localUrl) {
        RawFile raw = new RawFile();
        raw.StartWrite(4096);

        // The table serializes itself into the raw buffer, which EndWrite then stores at localUrl.
        dbAssetConfig.Write(raw);
        raw.EndWrite(localUrl);

        return true;
    }
}
