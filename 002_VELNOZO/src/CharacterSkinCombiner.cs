/*
 * Builds one combined Spine skin for a character in Start from body, head, face and weapon parts.
 * The GameObject's name picks which skeletonDataAssets entry to load and which skin names to look
 * up. The skeleton is then reinitialized so its data matches that asset, and CombineSkins merges
 * whichever parts it finds and applies them. Parts missing from the skeleton data are logged and
 * skipped rather than failing.
 */
using System.Collections.Generic;
using Spine;
using Spine.Unity;
using UnityEngine;

public class CharacterSkinCombiner : MonoBehaviour
{
    /// <summary>
    /// Indexed by position in Start, so the first six name cases need at least six entries in this
    /// order.
    /// </summary>
    public List<SkeletonDataAsset> skeletonDataAssets = new List<SkeletonDataAsset>(); 
    /// <summary>
    /// 共享的Spine动画组件
    /// </summary>
    [Header("Spine References")]
    public SkeletonAnimation skeletonAnimation;
    
    /// <summary>
    /// 皮肤部件名称
    /// </summary>
    private string bodySkinName = "body_";
    private string headSkinName = "head_";
    private string faceSkinName = "face_";
    private string wuqiSkinName = "w_jian_";
    private string name = "";
    /// <summary>
    /// Starts true, so Start always appends the object name to the body, head and face prefixes
    /// before the switch; only the default case sets it false.
    /// </summary>
    private bool isEnemy=true;
    /// <summary>
    /// 用于存储组合后的皮肤
    /// </summary>
    private Skin combinedSkin;

    void Start()
    {
        name = gameObject.name;
        if(isEnemy){
            // E.g. an object named 1110701_1 gets body_1110701_1, head_1110701_1 and
            // face_1110701_1, while the weapon name stays w_jian_ with no suffix.
            bodySkinName += name;
            headSkinName += name;
            faceSkinName += name;
        }
        // 获取当前的Skeleton组件
        if (skeletonAnimation == null)
        {
            skeletonAnimation = GetComponent<SkeletonAnimation>();
        }
        switch (gameObject.name)
        {
            case "1110701_1":
                skeletonAnimation.skeletonDataAsset = skeletonDataAssets[0];
                break;
            case "1110701_2":
                skeletonAnimation.skeletonDataAsset = skeletonDataAssets[1];
                break;
            case "1110701_3":
                skeletonAnimation.skeletonDataAsset = skeletonDataAssets[2];
                break;
            case "1120701_1":
                skeletonAnimation.skeletonDataAsset = skeletonDataAssets[3];
                break;
            case "1120701_2":
                skeletonAnimation.skeletonDataAsset = skeletonDataAssets[4];
                break;
            case "1120701_3":
                skeletonAnimation.skeletonDataAsset = skeletonDataAssets[5];
                break;
            // These six share asset 0 and a fixed face and weapon skin, e.g. 111001_3 looks up
            // body_111001_3, head_111001_3, face_111001_1 and w_jian_111001_1.
            case "111001_1":
            case "111001_2":
            case "111001_3":
            case "111001_4":
            case "111001_5":
            case "111001_6":
                skeletonAnimation.skeletonDataAsset = skeletonDataAssets[0];
                
                faceSkinName = "face_111001_1";
                wuqiSkinName = "w_jian_111001_1";
                break;
            case "1120101_1":
            case "1120101_2":
            case "1120101_3":
            case "1120101_4":
            case "1120101_5":
            case "1120101_6":
                skeletonAnimation.skeletonDataAsset = skeletonDataAssets[1];
                faceSkinName = "face_1120101_1";
                break;
            // Any unrecognized name keeps whatever data asset is already assigned and replaces the
            // suffixed names built above with the fixed 1113101_1 body, head and face.
            default:
                bodySkinName = "body_1113101_1";
                headSkinName = "head_1113101_1";
                faceSkinName = "face_1113101_1";
                isEnemy=false;
                break;
        }
        // 初始化Skeleton确保数据已加载
        skeletonAnimation.Initialize(true);

        // 组合皮肤
        CombineSkins();
    }
    
    /// <summary>
    /// Can be called again after the part names change; each call replaces combinedSkin with a
    /// fresh skin instead of adding to the previous one.
    /// </summary>
    public void CombineSkins()
    {
        // 获取SkeletonData
        SkeletonData skeletonData = skeletonAnimation.Skeleton.Data;
        
        // 创建一个新的皮肤来组合部件
        combinedSkin = new Skin("combined-character");

        // 逐个添加皮肤部件
        AddSkinPart(skeletonData, bodySkinName);
        AddSkinPart(skeletonData, headSkinName);
        AddSkinPart(skeletonData, faceSkinName);
        AddSkinPart(skeletonData, wuqiSkinName);

        // 应用皮肤到Skeleton
        skeletonAnimation.Skeleton.SetSkin(combinedSkin);
        
        // 重新设置slots以确保皮肤被正确应用
        skeletonAnimation.Skeleton.SetSlotsToSetupPose();
        
        // 更新Skeleton形状以确保皮肤正确显示
        skeletonAnimation.Update(0);
    }
    
    /// <summary>
    /// 添加皮肤部件到组合皮肤中
    /// </summary>
    /// <param name="skeletonData">骨骼数据</param>
    /// <param name="skinName">皮肤名称</param>
    private void AddSkinPart(SkeletonData skeletonData, string skinName)
    {
        Skin part = skeletonData.FindSkin(skinName);
        // A null result means the name is not in this skeleton's data; that part is left out and
        // the remaining parts still combine.
        if (part != null)
        {
            combinedSkin.AddSkin(part);
        }
        else
        {
            Debug.LogWarning("Skin not found: " + skinName);
        }
    }
}
