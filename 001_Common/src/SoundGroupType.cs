/*
 * Names the sound groups, numbered 0 to 4 in the order listed.
 */
using UnityEngine;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using PoolSystem;

#region AssetBundle Related Interface
public enum SoundGroupType
{
    eMusic = 0,  //音乐
    eSound = 1,  //音效
    eSoundPreload = 2,  //预加载音效
    eSound3D = 3,  //3d音效
    eSoundSingle = 4,  //单次播放音效
}
#endregion
