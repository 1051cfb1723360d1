/*
 * Plays one looping background track on an AudioSource that the constructor adds to the scene
 * object named "BgMusic", and switches tracks with volume fades. PlaySound records the requested
 * bundle and asset, fades out whatever is playing and starts an async load whose callback is
 * tagged with a request counter. A loaded clip waits in the next slot with its asset reference. It
 * fades in at once if the source is silent; otherwise FadeOutEnd promotes it when the fade-out
 * completes. SetAudioClip moves next into current, and ResetAudioClip clears both slots and the
 * remembered names.
 */
using UnityEngine;
using DG.Tweening;
using AssetBundleSystem;
using GameCore;

public class MusicGroup : SoundGroupBase
{
    protected AudioSource _mBgMusic = null;

    protected AudioClip _mCurClip = null;

    protected AudioClip _mNextClip = null;
	public IAssetRef nextAssetRef { get { return m_nextAssetRefHolder.assetRef; } set { m_nextAssetRefHolder.assetRef = value; } }

	public IAssetRef currentAssetRef { get { return m_currentAssetRefHolder.assetRef; } set { m_currentAssetRefHolder.assetRef = value; } }

    private string _mBundleName;

    private string _mAssetName;

    private int _mLoadCount;

    protected Tweener _mFadeTween = null;

    public float musicEnterTime = 2;
    public float musicExitTime = 2;
    
    protected AssetBundleSystem.AssetRefHolder m_nextAssetRefHolder = new AssetBundleSystem.AssetRefHolder();
    protected AssetBundleSystem.AssetRefHolder m_currentAssetRefHolder = new AssetBundleSystem.AssetRefHolder();

    public MusicGroup()
    {
        _mGroupType = SoundGroupType.eMusic;
        GameObject go = GameObject.Find("BgMusic");
        // If no object named "BgMusic" exists, _mBgMusic stays null, and the members that use it
        // assume it was found.
        if(go != null)
            _mBgMusic = go.AddComponent<AudioSource>();
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="bundleName">音效资源bundle名</param>
    /// <param name="assetName">音效资源asset名</param>
    public void PlaySound(string bundleName, string assetName)
    {
        // A request for the track last asked for is ignored, even while it is still loading;
        // ResetAudioClip empties the names, so the same track can be requested again after a stop.
        if (_mBundleName == bundleName && _mAssetName == assetName)
        {
            return;
        }

        _mBundleName = bundleName;
        _mAssetName = assetName;

        // The fade-out starts before the load so both run together, and whichever finishes second
        // starts the fade-in.
        StopSound();

        LoadSoundRes();
    }

    /// <summary>
    /// 停止背景音乐
    /// </summary>
    public void StopSound()
    {
        DoFadeOut();
    }

    public void PauseSound()
    {
        _mBgMusic.Pause();
    }

    public void ResumeSound()
    {
        _mBgMusic.UnPause();
    }

    private void LoadSoundRes()
    {
        const int kMaxRetryCount = 1;
        // Each load takes a ticket from the counter: asking for A takes 1 and then B takes 2, so
        // when A's callback arrives it compares 1 with 2 and is dropped.
        int loadCount = ++_mLoadCount;
        AssetBundleSystem.Loader.AssetLoader.LoadAsset<AudioClip>(null, _mBundleName, _mAssetName, false, kMaxRetryCount,
            new AssetBundleSystem.Loader.LoadAssetRefCallback<AudioClip>((data, clip, assetRef) =>
            {
                // Only the most recently requested track is accepted.
                if (loadCount == _mLoadCount)
                {
                    OnAssetLoadFinish(data, clip, assetRef);
                }
            }));
    }

    private void OnAssetLoadFinish(object[] data, AudioClip audioClip, IAssetRef newAssetRef)
    {
        // A failed load leaves the playing track and both slots as they are.
        if (audioClip == null)
        {
            return;
        }

        SoundManager.Instance.AddAssetRef(newAssetRef);
		nextAssetRef = newAssetRef;
        _mNextClip = audioClip;
        // During a fade-out the source still counts as playing, so the clip stays parked until
        // FadeOutEnd picks it up.
        if (!_mBgMusic.isPlaying)
        {
            DoFadeIn();
        }
    }

    private void DoFadeIn()
    {
        if (_mFadeTween != null)
        {
            // Kill(false) stops the tween without completing it, so the killed fade's FadeInEnd or
            // FadeOutEnd does not run.
            _mFadeTween.Kill(false);
            _mFadeTween = null;
        }

        SetAudioClip();
        // SetAudioClip starts playback at the full group volume, so the volume is dropped to zero
        // here before the tween raises it to _mVolume over musicEnterTime seconds.
        _mBgMusic.volume = 0.0F;
        _mFadeTween = DOTweenModuleAudio.DOFade(_mBgMusic, _mVolume, musicEnterTime);
        _mFadeTween.OnComplete(FadeInEnd);
    }

    private void FadeInEnd()
    {
        _mFadeTween = null;
    }

    private void DoFadeOut()
    {
        if (_mFadeTween != null)
        {
            _mFadeTween.Kill(false);
            _mFadeTween = null;
        }

        // A silent source has nothing to fade, so no FadeOutEnd runs, and the load callback starts
        // any new clip instead.
        if (_mBgMusic.isPlaying)
        {
            _mFadeTween = DOTweenModuleAudio.DOFade(_mBgMusic, 0, musicExitTime);
            _mFadeTween.OnComplete(FadeOutEnd);
        }
    }

    private void FadeOutEnd()
    {
        _mFadeTween = null;
        // With no clip ready, the source is stopped and emptied; a load that finishes later finds
        // it silent and fades the clip in itself.
        if (_mNextClip == null)
        {
            ResetAudioClip();
            return;
        }

        DoFadeIn();
    }

    private void ResetAudioClip()
    {
        _mBgMusic.Stop();
        _mBgMusic.clip = null;
        _mBgMusic.loop = true;
        _mBgMusic.mute = _mIsMute;
        _mBgMusic.volume = 0.0F;
        _mBundleName = "";
        _mAssetName = "";

		currentAssetRef = null;
        _mCurClip = null;

        nextAssetRef = null;
        _mNextClip = null;
    }
    
    private void SetAudioClip()
    {
        // Promotes the parked clip and its asset reference and empties the next slot, so a later
        // FadeOutEnd with nothing new loaded resets instead of replaying.
        currentAssetRef = nextAssetRef;
        _mCurClip = _mNextClip;

        nextAssetRef = null;
        _mNextClip = null;

        _mBgMusic.clip = _mCurClip;
        _mBgMusic.loop = true;
        _mBgMusic.mute = _mIsMute;
        _mBgMusic.volume = _mVolume;

        _mBgMusic.Play();
    }

    public override void SetMute(bool value)
    {
        base.SetMute(value);
        _mBgMusic.mute = _mIsMute;
    }

    public override void SetVolume(float value)
    {
        base.SetVolume(value);
        _mBgMusic.volume = _mVolume;
    }

    public override void Clear()
    {
        // Stops at once without a fade and forgets both clips and the requested names.
        ResetAudioClip();
    }

    public static class DOTweenModuleAudio
    {
        public static DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> DOFade(AudioSource target, float endValue, float duration)
        {
            // Clamps the target to the AudioSource volume range, so 1.4 becomes 1 and -0.2 becomes
            // 0.
            if (endValue < 0) endValue = 0;
            else if (endValue > 1) endValue = 1;
            DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> t = DOTween.To(() => target.volume, x => target.volume = x, endValue, duration);
            // SetTarget links the tween to the source, so DOTween calls that look up tweens by
            // target can find it.
            t.SetTarget(target);
            return t;
        }
    }
}
