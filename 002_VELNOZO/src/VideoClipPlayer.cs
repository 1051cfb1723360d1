/*
 * Drives a VideoPlayer on this object to play a clip into a RawImage, with prepare, play, pause,
 * continue, stop and speed control plus completion, prepare and error callbacks. Preparation
 * starts whenever the object is enabled. A Play call that arrives before preparation is done sets
 * mReqPlay, and PrepareFinish then calls OnPlay to start playback. Deactivating the object, the
 * VideoPlayer turning disabled, or Stop clears the image and the flags, then reports prepare as
 * false. The Test methods call the public API with the inspector values.
 */
using AssetBundleSystem;
using Common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Video;

public class VideoClipPlayer : MonoBehaviour 
{
    public VideoClip    clip;
    public float        Speed = 1.0f;
    public RawImage     rawImage;
    public bool         Loop = false;

    protected VideoPlayer   Player;
    protected UnityAction   mCompleteEvent = null;
    protected UnityAction<bool>   mPrepareEvent = null;
    protected UnityAction<string>   mErrEvent = null;
    /// <summary>
    /// mReqPlay marks a pending play, mPrepareing marks a prepare in flight, and mPlayerEnable
    /// holds the last frame's Player.enabled.
    /// </summary>
    bool mReqPlay   = false;
    bool mPrepareing = false;
    bool mPlayerEnable;

    void TestPlay()
    {
        this.Play(Loop);
    }

    void TestPasue()
    {
        this.Pause();
    }

    void TestContinue()
    {
       this.Continue();
    }

    void TestStop()
    {
        this.Stop(true);
    }

    void TestSpeed()
    {
        this.SetPlaySpeed(Speed);
    }

    private void Awake()
    {
        Player = gameObject.GetComponent<VideoPlayer>();
        // An existing VideoPlayer keeps its own settings; only a newly added one is configured
        // here. The clip is assigned in both cases.
        if (Player == null)
        {
            Player = gameObject.AddComponent<VideoPlayer>();
            Player.playOnAwake = false;
            Player.skipOnDrop = false;
            Player.source = VideoSource.VideoClip;
            Player.audioOutputMode = VideoAudioOutputMode.AudioSource;
        }
        Player.clip = clip;
        mPlayerEnable = false;
        Player.loopPointReached += PlayFinish;
        Player.prepareCompleted += PrepareFinish;
        Player.errorReceived += ErrorReceived;
    }

    private void OnEnable()
    {
        this.Prepare();
    }

    private void Update()
    {
        if (Player.enabled == false)
        {
            // Reacts only on the frame the player goes from enabled to disabled, so the reset
            // fires once.
            if(mPlayerEnable != Player.enabled)
            {
                Reset();
                mPrepareEvent?.Invoke(false);

            }
            
        }
        mPlayerEnable = Player.enabled;
    }

    private void OnDisable()
    {
        // Resets only when the whole object is inactive. Disabling just this component leaves the
        // state as it is.
        if (gameObject.activeInHierarchy == false)
        {
            Reset();
            mPrepareEvent?.Invoke(false);
        }
    }

    public void Prepare()
    {
        if (Player.isPrepared == false)
        {
            // Guards against starting a second Prepare while one is running.
            if (!mPrepareing)
            {
                mPrepareing = true;
                Player.Prepare();
            }
        }
    }

    /// <summary>
    /// 由调用这执行播放逻辑
    /// </summary>
    void OnPlay()
    {
        // Forces this component, its object and the player on so playback can run.
        base.enabled = true;
        base.gameObject.SetActive(true);
        Player.enabled = true;
        // Still inactive means a parent is off. The reset drops the play request.
        if (!gameObject.activeInHierarchy)
        {
            Reset();
        }
        else if (Player.isPrepared)
        {
            // PrepareFinish calls OnPlay even without a request; in that case nothing starts.
            if (mReqPlay)
            {
                mReqPlay = false;
                PlayNow();
            }
        }
        else
        {
            // mReqPlay stays set, so PrepareFinish starts playback once the player is ready.
            Prepare();
        }
    }

    void PlayNow()
    {
        rawImage.gameObject.SetActive(true);
        rawImage.enabled = true;
        rawImage.texture = Player.texture;
        Player.playbackSpeed = Speed;
        Player.Play();

    }

    public void Play(bool loop)
    {
        // The loop setting is applied even when the method returns early.
        Player.isLooping = loop;
        if (Player.isPlaying)
            return;
        if (mPrepareing)
        {
            mReqPlay = true;
            return;
        }

        // A paused player resumes from its current position.
        if (Player.isPaused)
        {
            PlayNow();
        }
        else
        {
            mReqPlay = true;
            OnPlay();
            
        }
    }

    public void SetPlaySpeed(float speed)
    {
        Speed = speed;
        // While not playing, the new speed takes effect at the next PlayNow.
        if (Player.isPlaying)
            Player.playbackSpeed = speed;
    }

    public void SetLoop(bool loop)
    {
        Player.isLooping = loop;
    }

    public void Continue()
    {
        if (!Player.isPaused)
            return;
        PlayNow();
    }

    public void Pause()
    {
        if (!Player.isPlaying)
            return;
        Player.Pause();
    }

    public void Stop(bool prepare)
    {
        Player.Stop();
        Reset();
        mPrepareEvent?.Invoke(false);
        if (prepare)
        {
            // With prepare true, the clip is readied again so the next Play starts quickly.
            Prepare();
        }
    }

    void Reset()
    {
        // The image only borrows the player's output texture; the player owns and frees it.
        rawImage.texture = null;
        rawImage.enabled = false;
        mReqPlay = false;
        mPrepareing = false;
    }

    public void SetCompleteAction(UnityAction action)
    {
        mCompleteEvent = action;
    }

    public void SetErrorAction(UnityAction<string> action)
    {
        mErrEvent = action;
    }

    public void SetPrepareAction(UnityAction<bool> action)
    {
        mPrepareEvent = action;
    }

    void PlayFinish(VideoPlayer source)
    {
        // VideoPlayer raises loopPointReached at the end of the clip, including on each wrap when
        // looping.
        if (mCompleteEvent != null)
        {
            mCompleteEvent();
        }
    }

    void PrepareFinish(VideoPlayer source)
    {
        mPrepareing = false;
        mPrepareEvent?.Invoke(true);
        // Playback starts here only if a Play request is pending.
        OnPlay();
    }

    void ErrorReceived(VideoPlayer source, string message)
    {
        if (mErrEvent != null)
        {
            mErrEvent(message);
        }
    }
}
