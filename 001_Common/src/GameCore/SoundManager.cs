/*
 * Plays and controls game audio through four sound groups (music, sound effects, preloaded effects
 * and 3D scene sounds), each created once in Awake and keyed by SoundGroupType. Public calls look
 * up the matching group and usually cast it to its concrete class before forwarding a mute,
 * volume, stop or play request. Several of them use TryGetValue and a cast, so they do nothing
 * when the lookup or cast fails. Alongside the groups it keeps a list of retained audio asset
 * references: AddAssetRef retains each new one, Update releases at most one per interval, and
 * ReleaseAll releases them all.
 */
using UnityEngine;
using System.Collections.Generic;

using Common;
using AssetBundleSystem;
using UpdateSystem;

namespace GameCore
{
    /// Сound by data-driven.
    public class SoundManager : MonoBehaviour
    {
        /// <summary>
        /// Set by the most recent Awake and returned by Instance; it stays null until some instance
        /// has woken.
        /// </summary>
        private static SoundManager _mInstance;
        private Transform _mSoundRootTransform;

        // Sound Group
        private Dictionary<SoundGroupType, SoundGroupBase> _mSoundGroups = new Dictionary<SoundGroupType, SoundGroupBase>();
        public Transform m_AudioListenerTransform;
        /// <summary>
        /// Read from this same GameObject in Awake, so it is null when no AudioListener is attached
        /// there.
        /// </summary>
        private AudioListener _mAudioListener; // for global sound setting
        /// <summary>
        /// Seconds gathered since the last cache sweep; Update compares them with
        /// soundCacheUpdateTime, which is 1 second by default, and resets them to zero when a sweep
        /// runs.
        /// </summary>
        public float soundCacheUpdateTimePass;
        public float soundCacheUpdateTime = 1.0f;

        public static SoundManager Instance { get { return _mInstance; } }
        public Transform SoundRootTransform { get { return _mSoundRootTransform; } }

        public Common.ISoundDataModel m_SoundDataModel;

        /// <summary>
        /// Holds the value passed to SetSoundEffectFilter; StopEffectByFilter takes its filter as
        /// an argument and does not read this field.
        /// </summary>
        public SoundEffectFilter mSoundEffetFilter = SoundEffectFilter.All;

        Vector3 _mLastPos = Vector3.zero;
        private void Awake()
        {
            // Keeps the manager, its listener and its sound groups alive across scene loads,
            // because the groups are created only here.
            DontDestroyOnLoad(gameObject);

            _mInstance = this;
            _mSoundRootTransform = transform;
            _mAudioListener = GetComponent<AudioListener>();

            // Each SoundGroupType key gets exactly one group, and the methods that index the
            // dictionary directly rely on these four entries being present.
            _mSoundGroups[SoundGroupType.eMusic] = new MusicGroup();
            _mSoundGroups[SoundGroupType.eSound] = new SoundGroup();
            _mSoundGroups[SoundGroupType.eSoundPreload] = new SoundPreloadGroup();
            _mSoundGroups[SoundGroupType.eSound3D] = new Sound3DGroup();
        }
        public static int sGameSharedHandleId = 0;
        /// <summary>
        /// Static masking flags that MaskSkillSoundSetting overwrites; both start as true.
        /// </summary>
        public static bool sMaskWithoutPlayerSkillSound = true;
        public static bool sMaskWithoutPlayerPetSkillSound = true;

        /// <summary>
        /// Asset references this manager has retained, ordered from the oldest to the most recently
        /// added or refreshed.
        /// </summary>
        private List<IAssetRef> m_AudioAssetBundleUsage = new List<IAssetRef>();

        public int lastPlayBackgroundMusicId = -1;

        public void Update()
        {
            // The sweep runs only once soundCacheUpdateTime seconds have built up; with the
            // default 1.0 at 60 frames per second, about one frame in 60 does the work.
            soundCacheUpdateTimePass += Time.deltaTime;
            if (soundCacheUpdateTimePass < soundCacheUpdateTime)
            {
                return;
            }
            soundCacheUpdateTimePass = 0.0f;
            // Scans from the oldest entry, and the first one whose ReferencedCount is exactly 2 is
            // released and removed. Because the method returns right after RemoveAt, at most one
            // entry leaves the list per sweep.
            for (int i = 0; i < m_AudioAssetBundleUsage.Count; i++)
            {
                IAssetRef assetBundleRef = m_AudioAssetBundleUsage[i];
                if (assetBundleRef.ReferencedCount == 2)
                {
                    assetBundleRef.Release();
                    m_AudioAssetBundleUsage.RemoveAt(i);
                    return;
                }
            }
        }

        public void SetSoundEffectFilter(SoundEffectFilter filteType)
        {
            mSoundEffetFilter = filteType;
        }

        /// <summary>
        /// Both listener methods act on m_AudioListenerTransform and do nothing while that field is
        /// null.
        /// </summary>
        public void SetListenerActive(bool flag)
        {
            if (m_AudioListenerTransform == null)
            {
                return;
            }

            m_AudioListenerTransform.gameObject.SetActive(flag);
        }

        public void SetListenerPosition(Vector3 position)
        {
            if (m_AudioListenerTransform == null)
            {
                return;
            }
            m_AudioListenerTransform.position = position;
        }

        // Remove sound
        public void RemoveSceneSound(AudioSource audio)
        {
            SoundGroupBase group;
            if (_mSoundGroups.TryGetValue(SoundGroupType.eSound3D, out group)) // 3D sound maybe null
            {
                // The cast skips any group stored under eSound3D that is not a Sound3DGroup.
                Sound3DGroup s3dGrp = group as Sound3DGroup;
                if (s3dGrp != null)
                {
                    s3dGrp.RemoveSceneSound(audio);
                }
            }
        }

        public void ClearSceneSound()
        {
            // This uses the indexer rather than TryGetValue, so it depends on the eSound3D entry
            // created in Awake.
            Sound3DGroup s3dGrp = _mSoundGroups[SoundGroupType.eSound3D] as Sound3DGroup;
            if (s3dGrp != null)
            {
                s3dGrp.ClearScene();
            }
        }

        // Stop midi/Sound effect
        public void StopEffectByFilter(SoundEffectFilter filter)
        {
            SoundGroupBase group = null;
            if (_mSoundGroups.TryGetValue(SoundGroupType.eSound, out group))
            {
                group.StopSoundByFilter(filter);
            }
        }

        public void StopBgMusic()
        {
            SoundGroupBase group = null;
            if (_mSoundGroups.TryGetValue(SoundGroupType.eMusic, out group))
            {
                MusicGroup musicGrp = group as MusicGroup;
                if (musicGrp != null)
                {
                    musicGrp.StopSound();
                }
            }
        }

        public void StopAllEffect()
        {
            SoundGroupBase group = null;
            if (_mSoundGroups.TryGetValue(SoundGroupType.eSound, out group))
            {
                SoundGroup sndGrp = group as SoundGroup;
                if (sndGrp != null)
                {
                    sndGrp.StopAllSound();
                }
            }
        }
        public void PlayPreloadEffect(string soundName)
        {
            SoundGroupBase group = null;
            if (_mSoundGroups.TryGetValue(SoundGroupType.eSoundPreload, out group))
            {
                SoundPreloadGroup prldGrp = group as SoundPreloadGroup;
                if (prldGrp != null)
                {
                    prldGrp.PlaySound(soundName);
                }
            }
        }
        #region soundHandle and soundGroup
        /// <summary>
        /// Min and Common share 0, and Weather and Max share 999, so Weather is the highest value
        /// and Common the lowest.
        /// </summary>
        public enum eSoundPriority
        {
            Min = 0,
            Common = 0,
            Weather = 999,
            Max = 999
        };
        /// <summary>
        /// soundType is cast straight to SoundGroupType and passed to the dictionary indexer, so it
        /// must be the numeric value of one of the four keys added in Awake. The null check covers
        /// only a key that was stored with a null group.
        /// </summary>
        public void SetMute(int soundType, bool mute)
        {
            SoundGroupBase group = _mSoundGroups[(SoundGroupType)soundType];
            if (group != null)
            {
                group.SetMute(mute);
            }
        }

        /// <summary>
        /// Returns false when the stored group is null; an unregistered soundType throws from the
        /// indexer, as it does in SetMute.
        /// </summary>
        public bool IsMute(int soundType)
        {
            SoundGroupBase group = _mSoundGroups[(SoundGroupType)soundType];
            if (group != null)
            {
                return group.IsMute;
            }
            return false;
        }

        public void SetVolume(int soundType, float value)
        {
            SoundGroupBase group = _mSoundGroups[(SoundGroupType)soundType];
            if (group != null)
            {
                group.SetVolume(value);
            }
        }

        /// <summary>
        /// Per-handle volume applies only to the eSound group, and only when that group is a
        /// SoundGroup.
        /// </summary>
        public void SetVolumeById(int handleId, float value)
        {
            SoundGroupBase group;
            if (_mSoundGroups.TryGetValue(SoundGroupType.eSound, out group))
            {
                SoundGroup sndGrp = group as SoundGroup;
                if (sndGrp != null)
                {
                    sndGrp.SetVolume(handleId, value);
                }
            }
        }

        /// <summary>
        /// Forwards a per-handle weight to the eSound group; SoundGroup decides how the weight
        /// combines with the volume.
        /// </summary>
        public void SetVolumeWeight(int handleId, float value)
        {
            SoundGroupBase group;
            if (_mSoundGroups.TryGetValue(SoundGroupType.eSound, out group))
            {
                SoundGroup sndGrp = group as SoundGroup;
                if (sndGrp != null)
                {
                    sndGrp.SetVolumeWeight(handleId, value);
                }
            }
        }
        #endregion


        /// <summary>
        /// Clears every group first, then releases each retained asset reference once and empties
        /// the list, so a later AddAssetRef retains again from scratch.
        /// </summary>
        public void ReleaseAll()
        {
            foreach(var kvp in _mSoundGroups)
            {
                kvp.Value.Clear();
            }
            for (int i = 0; i < m_AudioAssetBundleUsage.Count; i++ )
            {
                m_AudioAssetBundleUsage[i].Release();
            }
            m_AudioAssetBundleUsage.Clear();
        }

        /// <summary>
        /// A reference already in the list is moved to the end without another Retain, so each
        /// tracked reference holds one retain from this manager. A new reference is retained and
        /// appended. Refreshed entries therefore sit last and are the last ones Update's
        /// front-to-back scan reaches.
        /// </summary>
        public void AddAssetRef(IAssetRef newAssetRef)
        {
            for (int i = 0; i < m_AudioAssetBundleUsage.Count; i++)
            {
                IAssetRef assetBundleRef = m_AudioAssetBundleUsage[i];
                if (assetBundleRef == newAssetRef)
                {
                    //refresh
                    m_AudioAssetBundleUsage.RemoveAt(i);
                    m_AudioAssetBundleUsage.Add(assetBundleRef);
                    return;
                }
            }
            newAssetRef.Retain();
            m_AudioAssetBundleUsage.Add(newAssetRef);
        }

        public void SetAssetDataSource(Common.ISoundDataModel model)
        {
            m_SoundDataModel = model;
        }
        private AudioSource _voiceSound;
        /// <summary>
        /// Finds the scene object named VoiceSound on the first call and caches its AudioSource.
        /// Later calls search again only when the cached reference compares equal to null.
        /// </summary>
        public AudioSource GetVoiceSound()
        {
            if(null == _voiceSound)
            {
                GameObject obj = GameObject.Find("VoiceSound");

                _voiceSound = obj.GetComponent<AudioSource>();
            }
            return _voiceSound;
        }

        public void MaskSkillSoundSetting(bool maskwithoutplayer, bool maskwithoutplayerpet)
        {
            sMaskWithoutPlayerSkillSound = maskwithoutplayer;
            sMaskWithoutPlayerPetSkillSound = maskwithoutplayerpet;
        }
        //refuse play sound
        protected bool CheckSoundIsNeedDowloadOnly(Common.AssetData config)
        {
            // Asks AssetBundleCacheManager to resolve the bundle name. When it reports that a
            // download is needed, WWWLoader starts the download and true is returned, so the
            // caller can decline to play the sound.
            AssetBundleInfo assetBundleInfo = null;
            bool isNeedDownload;
            string newAssetBundleName = AssetBundleCacheManager.Instance.SearchAssetbundleURL(config.assetBundleName, out isNeedDownload, out assetBundleInfo);
            if (isNeedDownload)
            {
                SharedSingletonBehaviour<WWWLoader>.Instance.StartDownload(assetBundleInfo, newAssetBundleName, (sbyte)5, true, null);
            }
            return isNeedDownload;
        }
    }
}
