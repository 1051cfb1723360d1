/*
 * Controls AudioSources placed in advance under a scene object named PreloadSound, addressing each
 * by its GameObject name instead of by handle. The constructor collects those sources once and
 * indexes them by name. If the root is missing, both collections stay empty and every call does
 * nothing. Group mute and volume go to all collected sources.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundPreloadGroup : SoundGroupBase
{
    private AudioSource[] _mSoundList = new AudioSource[0];
    private Dictionary<string, AudioSource> _mSoundTable = new Dictionary<string, AudioSource>();

    public SoundPreloadGroup()
    {
        _mGroupType = SoundGroupType.eSoundPreload;

        var root = GameObject.Find("PreloadSound");
        if (root != null)
        {
            // GetComponentsInChildren includes the root's own AudioSource and, by default, skips
            // inactive children.
            _mSoundList = root.GetComponentsInChildren<AudioSource>();
            for (var i = 0; i < _mSoundList.Length; i ++)
            {
                var item = _mSoundList[i];
                // Dictionary.Add throws on a repeated key, so source names under the root must be
                // unique.
                _mSoundTable.Add(item.name, item);
            }
        }
    }

    public void PlaySound(string soundName)
    {
        AudioSource audio;
        if (_mSoundTable.TryGetValue(soundName, out audio) == false)
            return;
        audio.Play();
    }

    public void StopSound(string soundName)
    {
        AudioSource audio;
        if (_mSoundTable.TryGetValue(soundName, out audio) == false)
            return;
        audio.Stop();
    }

    public override void SetMute(bool value)
    {
        base.SetMute(value);
        for (var i = 0; i < _mSoundList.Length; i++)
        {
            _mSoundList[i].mute = _mIsMute;
        }
    }

    public override void SetVolume(float value)
    {
        base.SetVolume(value);

        for (var i = 0; i < _mSoundList.Length; i++)
        {
            // There is no per-sound weight here; each source gets the group volume unchanged.
            _mSoundList[i].volume = _mVolume;
        }
    }
}
