/*
 * Runs a fixed pool of 2D sound slots, each a GameObject carrying an AudioSource under the sound
 * manager's root. The base-class constructor calls the virtual InitInfoData, which sets the group
 * type, slot name and pool size and then builds the pool. PlaySound takes the first free slot;
 * when all slots are busy it sorts the pool and reuses the front slot. It returns that slot's
 * handle id, which the stop and per-handle volume methods use to find the slot again. A slot's
 * real volume is the group volume times its own weight.
 */
using GameCore;
using System.Collections.Generic;
using UnityEngine;

public class SoundGroup : SoundGroupBase
{
    /// <summary>
    /// Default number of slots that InitSoundList creates.
    /// </summary>
    private const int SOUND_EFFECT_NUM = 10;
    
    protected string _mSoundName;
    protected int _mSoundCount;
    
    protected List<SoundEffectInfo> _mSoundList = new List<SoundEffectInfo>();

    public SoundGroup()
    {
        InitInfoData();
    }

    /// <summary>
    /// Runs from the constructor, so an override runs before a subclass's own constructor body. An
    /// override must set the name and count first and then call InitSoundList itself.
    /// </summary>
    protected virtual void InitInfoData()
    {
        _mGroupType = SoundGroupType.eSound;
        _mSoundName = "Sound2D";
        _mSoundCount = SOUND_EFFECT_NUM;

        InitSoundList();
    }

    protected void InitSoundList()
    {
        for (var i = 0; i < _mSoundCount; i ++)
        {
            // Slots are named name_index, for example Sound2D_0 through Sound2D_9, and are
            // parented under SoundManager.Instance.SoundRootTransform, so the manager must exist
            // before any group is created.
            var audioSource = new GameObject(string.Format("{0}_{1}", _mSoundName, i)) {
                transform = { parent = SoundManager.Instance.SoundRootTransform }
            }.AddComponent<AudioSource>();
            var info = new SoundEffectInfo(i, audioSource);
            _mSoundList.Add(info);
        }
    }

    public override int PlaySound(string bundleName, string assetName, SoundEffectFilter filterType, bool loop = false, int priority = 0,
        float volWeight = 1f, float loopInterval = 0.0f)
    {
        SoundEffectInfo info = null;
        foreach (var item in _mSoundList)
        {
            // 如果当前item正在被使用，不可用
            if (item.IsAvail == false)
                continue;
            info = item;
            break;
        }

        // No free slot: sort ascending by Priority, then by Stamp, and reuse slot 0, which stops
        // the sound with the smallest priority value. The sort leaves the list reordered, so later
        // lookups match on the handle id, not on the position.
        if (info == null)
        {
            _mSoundList.Sort(SortComparePriorityAndPlayTime);
            info = _mSoundList[0];
        }

        info.Play(bundleName, assetName, filterType, loop, priority, loopInterval);
        // The weight is stored so that later group volume changes can recompute weight times group
        // volume; for example, a group volume of 0.8 with a weight of 0.5 gives 0.4.
        info.volWeight = volWeight;
        info.AudioSource.volume = _mVolume * volWeight;

        return info.HandleId;
    }

    public override void StopSound(int handleId)
    {
        // The quotient is only checked against the pool size; the loop then matches the full
        // handle id, because sorting may have moved slots.
        int idx = handleId / SoundEffectInfo.s_soundIndex_offset;
        if (idx < 0 || idx >= _mSoundList.Count)
        {
            return;
        }
        for (var i = 0; i < _mSoundList.Count; ++i)
        {
            var info = _mSoundList[i];
            if (info.HandleId == handleId)
            {
                info.Stop();
                return;
            }
        }
    }

    public override void StopSoundByFilter(SoundEffectFilter filter)
    {
        foreach (var item in _mSoundList)
        {
            // Stops only busy slots whose filter shares at least one bit with the requested mask.
            if (item.IsAvail)
                continue;
            if ((filter & item.FilterType) == 0)
                continue;
            item.Stop();
        }
    }

    public void StopAllSound()
    {
        foreach (var item in _mSoundList)
        {
            item.Stop();
        }
    }

    public override void SetMute(bool value)
    {
        base.SetMute(value);

        foreach (var item in _mSoundList)
        {
            item.AudioSource.mute = _mIsMute;
        }
    }

    public override void SetVolume(float value)
    {
        base.SetVolume(value);

        foreach (var item in _mSoundList)
        {
            item.AudioSource.volume = item.volWeight * _mVolume;
        }
    }

    public override void SetVolume(int handleId, float value)
    {
        base.SetVolume(handleId, value);

        int idx = handleId / SoundEffectInfo.s_soundIndex_offset;
        if (idx < 0 || idx >= _mSoundList.Count)
        {
            return;
        }
        for (var i = 0; i < _mSoundList.Count; ++i)
        {
            var info = _mSoundList[i];
            if (info.HandleId == handleId)
            {
                // Sets the raw volume and ignores group volume and weight; a later group SetVolume
                // replaces it with weight times group volume.
                info.AudioSource.volume = value;
                return;
            }
        }
    }

    public override void SetVolumeWeight(int handleId, float weight)
    {
        base.SetVolumeWeight(handleId, weight);

        int idx = handleId / SoundEffectInfo.s_soundIndex_offset;
        if (idx < 0 || idx >= _mSoundList.Count)
        {
            return;
        }
        for (var i = 0; i < _mSoundList.Count; ++i)
        {
            var info = _mSoundList[i];
            if (info.HandleId == handleId)
            {
                info.volWeight = weight;
                info.AudioSource.volume = info.volWeight * _mVolume;
                return;
            }
        }
    }

    /// <summary>
    /// Sorts ascending: a smaller Priority comes first, and ties go to the smaller Stamp.
    /// </summary>
    private static int SortComparePriorityAndPlayTime(SoundEffectInfo info1, SoundEffectInfo info2)
    {
        int compare = info1.Priority - info2.Priority;
        if (compare == 0)
        {
            return info1.Stamp.CompareTo(info2.Stamp);
        }

        return compare;
    }

    /// <summary>
    /// Resets each slot in place; the slot GameObjects stay in the pool.
    /// </summary>
    public override void Clear()
    {
        foreach (var item in _mSoundList)
        {
            item.Reset();
        }
    }
}
