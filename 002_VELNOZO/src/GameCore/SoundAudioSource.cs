/*
 * Plays one sound from the sound table on a reusable AudioSource object that is pooled per group.
 * Play looks up the sound and group configs through AudioMixerManager and stores the sound's
 * settings. StartPlay then either plays at once or fades the current sound out and the new one in,
 * and PlayNow requests the clip asynchronously. OnResourceLoaded starts playback and a coroutine
 * that either releases the player when a one-shot ends or reloads the clip for the next loop pass.
 * UGUID ties each load callback to the playback that asked for it, and ReleaseSelf renews it,
 * clears state, leaves the group and returns the player to the pool.
 */
using UnityEngine;
using UnityEngine.Audio;
using System;
using System.Collections;
using DG.Tweening;
using Common;

namespace GameCore
{
    /// <summary>
    /// A component that is reused across many sounds: every field set by Play must be reset or
    /// overwritten before the next Play, which is what ReleaseSelf and Play's assignment block do
    /// together.
    /// </summary>
    public class SoundAudioSource : MonoBehaviour
    {
        /// <summary>How a sound group hands out its players (the group config's audioMode).</summary>
        public enum SoundAudioSourceMode
        {
            NonPolling,             // a player per sound, pooled per group
            AverageAssignment,      // one player shared by the whole group
            MasterSwitchboard,      // only sets the volume of the groups under it; plays nothing
        }

        /// <summary>AudioSource priorities (0 is the highest, 256 the lowest).</summary>
        public enum SoundAudioSourcePriority
        {
            Medium = 128,
        }

        /// <summary>
        /// Static counter shared by every instance; Init and ReleaseSelf pre-increment it, so ids
        /// start at 1 and are never repeated within a run.
        /// </summary>
        private static int GUID = 0;
        public int SoundId { get; private set; }//声音id
        public int UGUID { get; private set; }
        public AudioSource Audio { get; private set; }
        /// <summary>
        /// Stays -1 until the first successful Play; ReleaseSelf only returns the player to the
        /// pool when it holds a real group.
        /// </summary>
        public int GroupId { get; private set; } = -1;//分组
        /// <summary>
        /// Holds Time.realtimeSinceStartup from the last Play that started a new clip; ReleaseSelf
        /// resets it to 0.
        /// </summary>
        public float Stamp { get; private set; }//计时
        public float LoopInterval { get; private set; }//循环间隔时间
        public string BundleName { get; private set; }
        public string AssetName { get; private set; }
        public bool IsLoop { get; private set; }//循环标志
        /// <summary>
        /// When true, ReleaseSelf still clears state and deactivates the object but keeps the
        /// player out of the group pool.
        /// </summary>
        public bool IsHoldSelf { get; set; }
        public string GroupName { get; private set; }
        public AudioMode mAudioMode { get; private set; }
        public float Volume { get; private set; }
        public float MinDistance { get; private set; }
        public float MaxDistance { get; private set; }
        /// <summary>
        /// Kept as a float but set from Play's int argument and cast back to AudioRolloffMode in
        /// ApplyAudio; the default 1 is used only before the first Play.
        /// </summary>
        public float RolloffMode { get; private set; } = 1;
        public int Priority { get; private set; }

        /// <summary>
        /// Handle of the running OnPlayFinish or OnPlayAgain coroutine; at most one is tracked, and
        /// ApplyAudio and ReleaseSelf stop it before a new one can start.
        /// </summary>
        private Coroutine m_onPlayFinishCoroutine;

        public float mFadeTime { get; private set; }

        /// <summary>
        /// 声音资源的远程引用。
        /// </summary>
        /// <value>The asset reference.</value>
        public AssetBundleSystem.IAssetRef assetRef
        {
            get { return m_assetRefHolder.assetRef; }
            set { m_assetRefHolder.assetRef = value; }
        }
        /// <summary>
        /// 资源引用的持有者接口。
        /// </summary>
        /// <value>The asset reference.</value>
        protected AssetBundleSystem.AssetRefHolder m_assetRefHolder = new AssetBundleSystem.AssetRefHolder();

        /// <summary>
        /// Clears the handle so later checks do not try to stop a coroutine that is no longer
        /// running on this component.
        /// </summary>
        protected virtual void OnDisable()
        {
            if (m_onPlayFinishCoroutine != null)
            {
                StopCoroutine(m_onPlayFinishCoroutine);
                m_onPlayFinishCoroutine = null;
            }
        }
        protected Tweener _mFadeTween;
        /// <summary>
        /// Set by PlayNow and cleared by ReleaseSelf or a failed load; OnResourceLoaded drops clips
        /// while it is false, and the fade methods use it to decide whether there is a sound to
        /// fade out.
        /// </summary>
        protected bool mIsPlaying = false;
        protected bool mNeedRelease = false;
        protected System.Action mStopSoundCallBack;
        protected bool mIsPichSynchroTimeScale = false;
        protected Action<AudioSource, float> mChangePitchFun;

        protected float m_CurPich = 1;
        /// <summary>
        /// While pitch sync is on, pitch follows Time.timeScale and the pitch callback is told of
        /// each change; for example, timeScale 0.5 gives pitch 0.5.
        /// </summary>
        private void Update()
        {
            if (mIsPichSynchroTimeScale && m_CurPich != Time.timeScale)
            {
                m_CurPich = Time.timeScale;
                if (Audio != null)
                {
                    Audio.pitch = m_CurPich;
                    mChangePitchFun?.Invoke(Audio, Audio.pitch);
                }
            }
        }

        public void Init(bool holdSelf = false)
        {
            // UGUID is set here and renewed by ReleaseSelf, so each reuse of a pooled player gets
            // a new id.
            this.UGUID = ++GUID;
            this.IsHoldSelf = holdSelf;
            // Reuses an AudioSource already on the object and only adds one when none exists.
            this.Audio = this.GetComponent<AudioSource>();
            if (this.Audio == null)
            {
                this.Audio = this.gameObject.AddComponent<AudioSource>();
            }
        }

        /// <summary>
        /// 回收播放器
        /// </summary>
        public void ReleaseSelf()
        {
            this.mIsPlaying = false;
            // A fresh id makes any clip load still pending from the previous playback fail the
            // UGUID check in OnResourceLoaded.
            this.UGUID = ++GUID;
            this.SoundId = -1;
            this.IsLoop = false;
            // Clearing the names keeps the next Play of the same clip from being taken as already
            // playing.
            this.BundleName = string.Empty;
            this.AssetName = string.Empty;
            this.Stamp = 0.0f;
            this.LoopInterval = 0;
            this.mStopSoundCallBack = null;

            if (assetRef != null)
            {
                assetRef = null;
            }

            // StopCoroutine is skipped while the component or object is inactive; the handle is
            // then left as it is.
            if (m_onPlayFinishCoroutine != null && this.enabled && gameObject.activeSelf)
            {
                StopCoroutine(m_onPlayFinishCoroutine);
                m_onPlayFinishCoroutine = null;
            }

            if (this.Audio != null)
            {
                this.Audio.clip = null;
                this.Audio.outputAudioMixerGroup = null;
            }
            this.gameObject.SetActive(false);

            //删除此播放器播放的sound
            if (!string.IsNullOrEmpty(this.GroupName))
            {
                // Must run before GroupName is cleared, since the group name is the key for
                // removal.
                Common.SharedSingletonBehaviour<AudioMixerManager>.Instance.RemoveOutputSource(this.GroupName, this);
                this.GroupName = string.Empty;
            }
            //播放器放入对象池
            if (!IsHoldSelf && this.GroupId != -1)
                Common.SharedSingletonBehaviour<AudioMixerManager>.Instance.Enqueue(this.GroupId, this);
        }
        /// <summary>
        /// 停止播放
        /// </summary>
        public void Stop()
        {
            // Stops the source immediately and then recycles the player, with no fade.
            Audio.Stop();
            this.ReleaseSelf();
        }
        /// <summary>
        /// 设置音量 0-1 
        /// </summary>
        /// <param name="volume">volume</param>
        public void SetVolume(float volume)
        {
            if (this.Audio != null)
            {
                this.Audio.volume = volume;
            }
        }

        public void SetVolumeWeight(float volumeWeight)
        {
            if (this.Audio != null)
            {
                this.Audio.volume = volumeWeight;
            }
        }

        /// <summary>
        /// Returns the player's current UGUID, or -1 when the sound or its group has no config or
        /// the sound config reports it cannot play. Pitch and fade settings are applied before the
        /// same-clip check, so a repeat call for the clip already held only updates them.
        /// </summary>
        public int Play(int soundId, float volumeWeight, int priority = 0, bool loop = false, float loopInterval = 0.0f, float minDistance = 1.0f, float maxDistance = 500.0f, int rolloffMode = (int)AudioRolloffMode.Linear, float fadeTime = 0f, bool isPitchSynchroTimeScale = false, Action<AudioSource, float> changePitchFun = null)
        {
            ConfigData.soundconfig config = Common.SharedSingletonBehaviour<AudioMixerManager>.Instance.GetSoundCfgBySoundId(soundId);
            if (config == null || !config.IsCanPlay())
                return -1;
            int groupId = config.group;
            ConfigData.soundcommonconfig commonConfig = Common.SharedSingletonBehaviour<AudioMixerManager>.Instance.GetGroupCfgByGroupId(groupId);
            if (commonConfig == null)
                return -1;
            mFadeTime = fadeTime;

            var bundlename = config.GetAssetBundleName();
            var assetName = config.assetName;

            mIsPichSynchroTimeScale = isPitchSynchroTimeScale;
            mChangePitchFun = changePitchFun;
            if (mIsPichSynchroTimeScale)
            {
                Audio.pitch = Time.timeScale;
                m_CurPich = Time.timeScale;
            }
            else
            {
                Audio.pitch = 1;
                m_CurPich = 1;
            }
            mChangePitchFun?.Invoke(Audio, Audio.pitch);

            //同一个clip
            if (bundlename == this.BundleName && this.AssetName == assetName)
            {
                return this.UGUID;
            }

            var audioMode = commonConfig.audioMode;
            //新声音属性初始化
            this.GroupId = groupId;
            this.Volume = volumeWeight;
            this.mAudioMode = (AudioMode)audioMode;
            this.GroupName = commonConfig.name;
            this.SoundId = soundId;
            this.MinDistance = minDistance;
            this.MaxDistance = maxDistance;
            this.RolloffMode = rolloffMode;
            this.Priority = priority;
            this.BundleName = bundlename;
            this.AssetName = config.assetName;
            this.IsLoop = loop;
            this.Stamp = Time.realtimeSinceStartup;
            this.LoopInterval = loopInterval;
            // Every field StartPlay, ApplyAudio and the load callback read has been set above, so
            // this call has to stay last.
            this.StartPlay();      //重新开始播放
            return this.UGUID;
        }


        /// <summary>
        /// Clears the old clip and mixer group, stops a pending finish or loop coroutine, applies
        /// the stored 3D settings, then routes the source to the mixer for SoundId and registers it
        /// under GroupName.
        /// </summary>
        private void ApplyAudio()
        {
            Audio.clip = null;
            Audio.outputAudioMixerGroup = null;

            if (m_onPlayFinishCoroutine != null && this.enabled && gameObject.activeSelf)
            {
                StopCoroutine(m_onPlayFinishCoroutine);
                m_onPlayFinishCoroutine = null;
            }

            Audio.maxDistance = this.MaxDistance;
            Audio.minDistance = this.MinDistance;
            Audio.rolloffMode = (AudioRolloffMode)this.RolloffMode;
            Audio.priority = this.Priority;
            Common.SharedSingletonBehaviour<AudioMixerManager>.Instance.SetOutputMixer(this.Audio, this.SoundId);
            Common.SharedSingletonBehaviour<AudioMixerManager>.Instance.AddOutputSource(this.GroupName, this);
        }

        /// <summary>
        /// With a fade time, a playing player fades its old sound out first and an idle one fades
        /// straight in; without one, it plays at once at full Volume.
        /// </summary>
        private void StartPlay()
        {
            if (mFadeTime > 0f)
            {
                DoFadeOut();
            }
            else
            {
                PlayNow();
                FadeInEnd();
            }
        }

        void PlayNow()
        {
            mIsPlaying = true;
            gameObject.SetActive(true);
            ApplyAudio();
            //重新创建新的音乐源，并开始播放音乐
            int loadFlags = 1;
            // The UGUID is passed as user data so the callback can tell whether the player was
            // released or reused while the load was pending.
            AssetBundleSystem.Loader.AssetLoader.LoadAsset<AudioClip>(new object[] { this.UGUID },
                BundleName, AssetName, false,
                loadFlags,
                this.OnResourceLoaded, null);
        }

        /// <summary>
        /// The checks run in order: not playing, no clip, inactive object, then stale UGUID. Only
        /// the first three clear mIsPlaying, so a stale callback leaves the newer playback running.
        /// </summary>
        private void OnResourceLoaded(object[] data, AudioClip clip, AssetBundleSystem.IAssetRef newAssetRef)
        {
            if (!mIsPlaying)
            {
                return;
            }

            if (clip == null)
            {
                mIsPlaying = false;
                return;
            }
            if (!this.enabled || !gameObject.activeSelf)
            {
                mIsPlaying = false;
                return;
            }
            if ((int)data[0] != this.UGUID)
                return;

            // On a loop reload this replaces the reference taken by the previous pass.
            if (assetRef != null)
            {
                assetRef = null;
            }
            assetRef = newAssetRef;
            if (!IsLoop)
            {
                // A one-shot releases the player 0.1 s after the clip's length at normal pitch;
                // for example, a 2 s clip gives a 2.1 s delay.
                Audio.PlayOneShot(clip);
                m_onPlayFinishCoroutine = StartCoroutine(this.OnPlayFinish(clip.length + 0.1f));
            }
            else
            {
                if (LoopInterval == 0)
                {
                    // With no interval the clip is assigned and played, and OnPlayAgain reloads
                    // and restarts it once its length plus 0.1 s has passed.
                    Audio.clip = clip;
                    Audio.Play();

                    m_onPlayFinishCoroutine = StartCoroutine(this.OnPlayAgain(clip.length + 0.1f));
                }
                else
                {
                    Audio.PlayOneShot(clip);
                    // With an interval the wait before the next pass adds it; for example, a 2 s
                    // clip with interval 3 waits 5.1 s.
                    m_onPlayFinishCoroutine = StartCoroutine(this.OnPlayAgain(clip.length + 0.1f + LoopInterval));
                }
            }
        }

        /// <summary>
        /// Waits out the delay scaled by pitch and then recycles the player; at pitch 0.5 a 2.1 s
        /// delay takes 4.2 s of unscaled time.
        /// </summary>
        private IEnumerator OnPlayFinish(float delay)
        {
            float deltaTime = 0;
            while (true)
            {
                if (mIsPichSynchroTimeScale)
                {
                    Audio.pitch = Time.timeScale;
                }
                mChangePitchFun?.Invoke(Audio, Audio.pitch);
                if (deltaTime >= delay / Audio.pitch)
                {
                    break;
                }
                // Unscaled time is used, so the time scale changes the wait only through the
                // pitch.
                deltaTime += Time.unscaledDeltaTime;
                yield return null;
            }

            m_onPlayFinishCoroutine = null;
            ReleaseSelf();
        }

        /// <summary>
        /// Waits like OnPlayFinish and then requests the clip again under the current UGUID, so
        /// OnResourceLoaded starts the next pass and schedules the one after it.
        /// </summary>
        private IEnumerator OnPlayAgain(float delay)
        {
            float deltaTime = 0;
            while (true)
            {
                if (mIsPichSynchroTimeScale)
                {
                    Audio.pitch = Time.timeScale;
                }
                mChangePitchFun?.Invoke(Audio, Audio.pitch);
                if (deltaTime >= delay / Audio.pitch)
                {
                    break;
                }
                deltaTime += Time.unscaledDeltaTime;
                yield return null;
            }
            m_onPlayFinishCoroutine = null;
            int loadFlags = 1;
            AssetBundleSystem.Loader.AssetLoader.LoadAsset<AudioClip>(new object[] { this.UGUID },
               BundleName, AssetName, false,
               loadFlags,
               this.OnResourceLoaded, null);
        }

        /// <summary>
        /// Also serves the path with no fade, where it sets the volume straight to Volume.
        /// </summary>
        private void FadeInEnd()
        {
            Audio.volume = Volume;
            _mFadeTween = null;
        }

        /// <summary>
        /// Kills any running tween first so two fades never drive the volume at once; after a
        /// fade-out, FadeOutEnd goes on to DoFadeIn.
        /// </summary>
        private void DoFadeOut()
        {
            if (_mFadeTween != null)
            {
                _mFadeTween.Kill();
                _mFadeTween = null;
            }
            if (mIsPlaying)
            {
                _mFadeTween = Audio.DOFade(0, mFadeTime);
                _mFadeTween.OnComplete(FadeOutEnd);
            }
            else
            {
                DoFadeIn();
            }
        }

        private void FadeOutEnd()
        {
            _mFadeTween = null;
            DoFadeIn();
        }

        /// <summary>
        /// Volume starts at 0 before PlayNow so the new clip begins silent and rises to Volume over
        /// mFadeTime.
        /// </summary>
        private void DoFadeIn()
        {
            if (_mFadeTween != null)
            {
                _mFadeTween.Kill();
                _mFadeTween = null;
            }
            Audio.volume = 0;
            _mFadeTween = Audio.DOFade(Volume, mFadeTime);
            _mFadeTween.OnComplete(FadeInEnd);
            PlayNow();
        }

        /// <summary>
        /// The callback is stored even when nothing is playing, and in that case no fade starts and
        /// the callback is not invoked here.
        /// </summary>
        public void DoFadeOutToStop(float fadeTime, System.Action callback = null)
        {
            mStopSoundCallBack = callback;
            if (_mFadeTween != null)
            {
                _mFadeTween.Kill();
                _mFadeTween = null;
            }
            if (mIsPlaying)
            {
                _mFadeTween = Audio.DOFade(0, fadeTime);
                _mFadeTween.OnComplete(FadeOutToStopEnd);
            }
        }

        /// <summary>
        /// The callback runs before Stop, so it still sees the player's sound state.
        /// </summary>
        private void FadeOutToStopEnd()
        {
            _mFadeTween = null;
            mStopSoundCallBack?.Invoke();
            Stop();
        }
    }

}
