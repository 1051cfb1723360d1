/*
 * Tracks the scene's 3D sound sources as Sound3DEffectInfo entries and applies the group's mute
 * flag and volume to them, with each source playing at group volume times its entry's weight.
 * PlaySceneSound finds the entry for an AudioSource and updates it in place. If there is none, it
 * builds a new entry with linear rolloff, stores it in a free slot or at the end, and starts the
 * load. Removing by AudioSource also stops the source and clears its clip, whereas ClearScene and
 * removing by entry only drop list entries.
 */
using GameCore;
using System.Collections.Generic;
using UnityEngine;

public class Sound3DGroup : SoundGroupBase
{
    private string RootName = "3DSound";

    private List<Sound3DEffectInfo> _mSoundList = new List<Sound3DEffectInfo>();

    public Sound3DGroup()
    {
        _mGroupType = SoundGroupType.eSound3D;
    }

    public void AddSceneSound(Sound3DEffectInfo audio)
    {
        // Only mute is applied here; callers set the volume beforehand, as PlaySceneSound does.
        audio.AudioSource.mute = _mIsMute;
        _mSoundList.Add(audio);
    }

    /// <summary>
    /// 移除场景音效
    /// </summary>
    /// <param name="audio">音效</param>
    public void RemoveSceneSound(Sound3DEffectInfo audio)
    {
        int index = _mSoundList.IndexOf(audio);
        if (index >= 0)
        {
            _mSoundList.RemoveAt(index);
        }
    }

    public void ClearScene()
    {
        _mSoundList.Clear();
    }

    public override void SetMute(bool value)
    {
        base.SetMute(value);
        if (_mSoundList == null)
        {
            return;
        }
        for (int i = 0; i < _mSoundList.Count; i++)
        {
            // Entries whose source was destroyed are skipped, because Unity's == null is true for
            // them.
            if (_mSoundList[i].AudioSource != null)
            {
                _mSoundList[i].AudioSource.mute = _mIsMute;
            }
        }
    }

    public override void SetVolume(float value)
    {
        base.SetVolume(value);
        if (_mSoundList == null)
        {
            return;
        }
        for (int i = 0; i < _mSoundList.Count; i++)
        {
            if (_mSoundList[i].AudioSource == null)
            {
                continue;
            }
            // For example, a group volume of 0.8 and a weight of 0.5 give a source volume of 0.4.
            _mSoundList[i].AudioSource.volume = _mSoundList[i].volWeight * _mVolume;
        }
    }

    /// <summary>
    /// 播放场景音效
    /// </summary>
    /// <param name="bundleName">音效资源bundle名</param>
    /// <param name="assetName">音效资源asset名</param>
    /// <param name="audio">音效</param>
    /// <param name="volWeight">音效自身音量平衡权重</param>
    /// <param name="minDistance">3D音效中，音源声音能听到的最小距离</param>
    /// <param name="maxDistance">3D音效中，音源声音能听到的最大距离</param>
    public void PlaySceneSound(string bundleName, string assetName, AudioSource audio, float volWeight = 1, float minDistance = 1, float maxDistance = 200)
    {
        // Entries are keyed by AudioSource, so calling again for the same source retunes it and
        // may switch its track, rather than adding a second entry.
        int find = _mSoundList.FindIndex(x => x.AudioSource == audio);
        if (find >= 0)
        {
            _mSoundList[find].volWeight = volWeight;
            _mSoundList[find].AudioSource.volume = _mVolume * volWeight;
            _mSoundList[find].AudioSource.minDistance = minDistance;
            _mSoundList[find].AudioSource.maxDistance = maxDistance;            
            _mSoundList[find].AudioSource.mute = _mIsMute;
            _mSoundList[find].Play(bundleName, assetName);
        }
        else
        {
            Sound3DEffectInfo audioParam = new Sound3DEffectInfo();
            audioParam.AudioSource = audio;
            // With linear rolloff the source is at full volume within minDistance and fades
            // linearly to silence at maxDistance (defaults 1 and 200).
            audioParam.AudioSource.rolloffMode = AudioRolloffMode.Linear;
            audioParam.volWeight = volWeight;
            audioParam.AudioSource.volume = _mVolume * volWeight;
            audioParam.AudioSource.minDistance = minDistance;
            audioParam.AudioSource.maxDistance = maxDistance;
            audioParam.AudioSource.mute = _mIsMute;
            
            // Reuses a slot whose source was destroyed, so the list does not grow with
            // stale entries.
            int empty = _mSoundList.FindIndex(x => x.AudioSource == null);
            if (empty >= 0)
            {
                _mSoundList[empty] = audioParam;
                _mSoundList[empty].Play(bundleName, assetName);
            }
            else
            {
                AddSceneSound(audioParam);
                audioParam.Play(bundleName, assetName);
            }
        }
    }

    public void RemoveSceneSound(AudioSource audio)
    {
        Sound3DEffectInfo audioInfo = null;
        audioInfo = _mSoundList.Find(x => x.AudioSource == audio);
        if (audioInfo != null)
        {
            RemoveSceneSound(audioInfo);
        }
        // The source is stopped and emptied even if no entry existed for it.
        audio.Stop();
        audio.clip = null;
    }
}
