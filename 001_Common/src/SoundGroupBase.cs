/*
 * Base for sound groups that holds the group type, a mute flag and a volume that starts at 1. The
 * mute and group-volume setters only store their value; subclasses override them, call the base
 * first, then apply the stored value to their AudioSources. Unless overridden, the play methods
 * return -1 and the per-handle methods do nothing.
 */
using GameCore;
using UnityEngine;

public class SoundGroupBase
{
    protected SoundGroupType _mGroupType;
    protected bool _mIsMute;
    protected float _mVolume = 1.0f;

    public bool IsMute
    {
        get { return _mIsMute; }
    }
    
    public float Volume
    {
        get { return _mVolume; }
    }

    public virtual int PlaySound(string bundleName, string assetName, bool loop = false, int priority = 0, float volWeight = 1f, float loopInterval = 0.0f)
    {
        return -1;
    }
    
    public virtual int PlaySound(string bundleName, string assetName, SoundEffectFilter filterType, bool loop = false, int priority = 0, float volWeight = 1f, float loopInterval = 0.0f)
    {
        return -1;
    }

    public virtual void StopSound(int handleId)
    {

    }

    public virtual void StopSoundByFilter(SoundEffectFilter filter)
    {

    }

    public virtual void SetMute(bool value)
    {
        _mIsMute = value;
    }

    public virtual void SetVolume(float value)
    {
        _mVolume = value;
    }

    public virtual void SetVolume(int handleId, float value)
    {
        
    }

    public virtual void SetVolumeWeight(int handleId, float value)
    {

    }

    public virtual void Clear()
    {

    }
}
