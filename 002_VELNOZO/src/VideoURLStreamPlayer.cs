/*
 * Streams a URL through two VideoPlayers on the same source. Player is shown in the RawImage with
 * sound, while a silent CachePlayer runs alongside, and its progress decides when a stalled Player
 * may resume. While Player plays, Update moves mPlayFrame, an expected frame counter, one step per
 * frame. If Player's frame stays behind it for longer than WaitTime, Player alone is paused and
 * the wait callback fires. Once CachePlayer has reached mDownLoadCacheFrame frames past that
 * point, PlayNow resumes Player, realigns CachePlayer to its time, and the downed callback fires.
 * Prepare, complete and error callbacks are keyed by the string passed to Play.
 */
using Configs;
using FileSystem;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Debuger = Common.GameLogger;
using Helpers;
using UnityEngine.Video;

public class VideoURLStreamPlayer : MonoBehaviour
{
    public RawImage rawImage;
    public VideoPlayer Player;
    public VideoPlayer CachePlayer;

    protected UnityAction<string> mCompleteEvent;
    protected UnityAction<string, bool> mPrepareEvent;

    public long mDownLoadCacheFrame = 10; // 一次下载帧数

    public float Speed = 1.0f;
    /// <summary>
    /// Seconds that Player may lag behind mPlayFrame before it is treated as stalled.
    /// </summary>
    public float WaitTime = 2f;
  
    protected string mKey = "";

    private string mURL = "";

    private bool mReqPlay;
    private bool mPrepareing;
    private bool mPlayerEnable;
    protected UnityAction<string> mErrEvent;

    protected UnityAction<string> mWaitEvent;
    protected UnityAction<string> mDownedEvent;

    /// <summary>
    /// mPlayFrame is -1 until playback starts; mWaitDownLoadFrame marks a stall that is waiting for
    /// CachePlayer.
    /// </summary>
    private long mPlayFrame = -1;
    private bool mWaitDownLoadFrame;

 

    /// <summary>
    /// mIsPlay is true between PlayNow and Pause and drives the stall timer mWaitTime.
    /// </summary>
    private bool mIsPlay;
    private float mWaitTime;

    private bool testLoop = false;
    string testURL = "";

    void TestPlay()
    {
        if (string.IsNullOrEmpty(testURL))
        {
            return;
        }

        Play(testURL, testLoop, "");
    }

    void TestPasue()
    {
        Pause();
    }

    void TestContinue()
    {
        Continue();
    }

    void TestStop()
    {
        Stop();
    }

    void Awake()
    {
        // Players assigned in the Inspector are used as configured; missing ones are added to this
        // object.
        if (Player == null)
        {
            Player = gameObject.AddComponent<VideoPlayer>();
            Player.playOnAwake = false;
            Player.source = VideoSource.Url;
            Player.isLooping = false;
            Player.skipOnDrop = false;
        }

        Player.sendFrameReadyEvents = false;

        // 播放结束
        Player.loopPointReached += PlayFinish;

        // 准备完成
        Player.prepareCompleted += PrepareFinish;

        // 错误
        Player.errorReceived += ErrorReceived;


         // 播放开始
        Player.started += OnStarted;

        if (CachePlayer == null)
        {
            CachePlayer = gameObject.AddComponent<VideoPlayer>();
            CachePlayer.playOnAwake = false;
            CachePlayer.source = VideoSource.Url;
            CachePlayer.isLooping = false;
            CachePlayer.skipOnDrop = false;
            // The cache copy has no audio, so only Player is heard.
            CachePlayer.audioOutputMode = VideoAudioOutputMode.None;
        }

        CachePlayer.sendFrameReadyEvents = false;
        CachePlayer.prepareCompleted += PrepareCacheFinish;
        CachePlayer.errorReceived += ErrorReceived;

      

        mPlayerEnable = false;

       
    }

    void Update()
    {
        if (!Player.enabled && mPlayerEnable != Player.enabled)
        {
            mPrepareEvent?.Invoke(mKey, false);
            Reset();
        }

        mPlayerEnable = Player.enabled;

        if (mWaitDownLoadFrame)
        {
            // Example: a stall at mPlayFrame 120 with mDownLoadCacheFrame 10 resumes once
            // CachePlayer.frame reaches 130.
            if (CachePlayer.frame < (mPlayFrame + mDownLoadCacheFrame))
            {
                // wait
            }
            else
            {
                if (Debuger.enableFileLog)
                {
                    Debug.LogFormat("当期帧{0} 缓存帧{1} ", mPlayFrame, CachePlayer.frame);
                }
                mWaitDownLoadFrame = false;
                // 播放
                PlayNow();
                mDownedEvent?.Invoke(mKey);
            }
        }

        if (Player.isPlaying)
        {
            // A frame two or more below the counter, as after a restart, snaps the counter down to
            // it.
            if (Player.frame < mPlayFrame - 1)
            {
                mPlayFrame = Player.frame;
            }

            // The counter then advances one step per Update until it is one ahead of Player.frame;
            // with both at 5 it becomes 6 and stays there until Player shows frame 6.
            if (mPlayFrame <= Player.frame)
            {
                mPlayFrame += 1;
            }
        }


        // 播放等待
        if (mIsPlay)
        {
            // mWaitTime measures how long Player has stayed below the counter; any catch-up resets
            // it, so short gaps between video frames do not count.
            if (Player.frame >= mPlayFrame)
            {
                mWaitTime = 0;
            }
            else
            {
                mWaitTime += Time.deltaTime;
            }
        }
        else
        {
            mWaitTime = 0;
        }

        if (!mWaitDownLoadFrame && mIsPlay && mPlayFrame > Player.frame)
        {
            if (mWaitTime > WaitTime)
            {
                mWaitTime = 0;
                mWaitDownLoadFrame = true;
                // Pause(false) stops only Player, leaving CachePlayer running so that it can get
                // ahead.
                Pause(false);
                mWaitEvent?.Invoke(mKey);
                if (Debuger.enableFileLog)
                {
                    Debug.LogFormat("等待下载 当前帧{0} ", mPlayFrame);
                }
            }
        }
    }

    void OnDisable()
    {
        if (!gameObject.activeInHierarchy)
        {
            mPrepareEvent?.Invoke(mKey, false);
            Reset();
        }
    }

    public void Play(string url, bool loop, string key)
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        if (Player.isPlaying)
        {
            return;
        }

        if (mPrepareing)
        {
            return;
        }

        // A same-URL resume applies only while paused; the loop flag is set on both players even
        // then.
        var isSameVideo = (url == mURL);

        SetLoop(loop);

        if (Player.isPaused && isSameVideo)
        {
            PlayNow();
            return;
        }

        mURL = url;
        mKey = key;

        Player.url = url;
        CachePlayer.url = url;

        mReqPlay = true;
        OnPlay();
    }

    void Reset()
    {
        // The image only borrows the player's output texture; the player owns and frees it.
        rawImage.texture = null;
        rawImage.enabled = false;

        mReqPlay = false;
        mPrepareing = false;

        mKey = "";

        // Counters return to their idle values and CachePlayer stops, so a later Play starts
        // without a pending stall.
        mIsPlay = false;
        mPlayFrame = -1;
        mWaitDownLoadFrame = false;
        mWaitTime = 0;

        CachePlayer.Stop();
    }

    void OnPlay()
    {
        enabled = true;
        gameObject.SetActive(true);
        Player.enabled = true;
        CachePlayer.enabled = true;
        if (!gameObject.activeInHierarchy)
        {
            Reset();
            return;
        }
       
        // Both players prepare together, but mPrepareing tracks only Player; CachePlayer starts
        // itself in PrepareCacheFinish.
        if (!Player.isPrepared)
        {
            if (!mPrepareing)
            {
                Player.Prepare();
                CachePlayer.Prepare();
                mPrepareing = true;
            }
        }
        else
        {
            if (mReqPlay)
            {
                mReqPlay = false;
                PlayNow();
            }
        }
    }

    private void PlayNow()
    {
        mIsPlay = true;

        rawImage.gameObject.SetActive(true);
        rawImage.enabled = true;
        rawImage.texture = Player.texture;
        Player.playbackSpeed = Speed;
        Player.Play();

        // If CachePlayer is not prepared yet, PrepareCacheFinish starts it later at Player's time
        // instead.
        if (CachePlayer.isPrepared)
        {
            if (Debuger.enableFileLog)
            {
                Debug.LogFormat("同步时间 缓存当前时间{0} 缓存帧{1} ", CachePlayer.time, Player.time);
            }
            CachePlayer.playbackSpeed = Speed;
            CachePlayer.time = Player.time;
            CachePlayer.Play();
        }
    }

    public void SetPlaySpeed(float speed)
    {
        Speed = speed;
        if (Player.isPlaying)
        {
            Player.playbackSpeed = speed;
        }

        if (CachePlayer.isPlaying)
        {
            CachePlayer.playbackSpeed = speed;
        }
    }

    public void SetLoop(bool loop)
    {
        Player.isLooping = loop;
        CachePlayer.isLooping = loop;
    }

    public void Continue()
    {
        if (!Player.isPaused)
        {
            return;
        }

        PlayNow();
    }

    public void Pause(bool cache = true)
    {
        // A public Pause also cancels any pending stall and pauses CachePlayer, even when Player
        // is already paused.
        if (cache && mWaitDownLoadFrame)
        {
            mWaitDownLoadFrame = false;
            CachePlayer.Pause();
        }

        if (!Player.isPlaying)
        {
            return;
        }

        Player.Pause();

        // With cache false, as in a stall, CachePlayer keeps running.
        if (cache)
        {
            CachePlayer.Pause();
        }

        // Clearing mIsPlay stops the stall timer; Update resets it to 0.
        mIsPlay = false;
    }

    public void Stop()
    {
        Player.Stop();
        CachePlayer.Stop();

        mPrepareEvent?.Invoke(mKey, false);
        Reset();
    }

    public void SetCompleteAction(UnityAction<string> action)
    {
        mCompleteEvent = action;
    }

    public void SetErrorAction(UnityAction<string> action)
    {
        mErrEvent = action;
    }

    public void SetPrepareAction(UnityAction<string, bool> action)
    {
        mPrepareEvent = action;
    }

    public void SetWaitAction(UnityAction<string> action)
    {
        mWaitEvent = action;
    }

    public void SetDownedAction(UnityAction<string> action)
    {
        mDownedEvent = action;
    }

    void OnStarted(VideoPlayer source)
    {
        // Restarts the expected frame counter whenever Player raises started.
        mPlayFrame = 0;
    }

    void PlayFinish(VideoPlayer source)
    {
        mCompleteEvent?.Invoke(mKey);
    }

    void PrepareFinish(VideoPlayer source)
    {
        mPrepareing = false;
        mPrepareEvent?.Invoke(mKey, true);
        OnPlay();
    }

    void PrepareCacheFinish(VideoPlayer source)
    {
        if (Debuger.enableFileLog)
        {
            Debug.LogFormat("同步时间 缓存当前时间{0} 缓存帧{1} ", source.time, Player.time);
        }
        source.playbackSpeed = Speed;
        // Aligns the cache copy with Player's current time and speed, so the frame comparison in
        // Update starts from Player's position.
        source.time = Player.time;
        source.Play();
    }

    void ErrorReceived(VideoPlayer source, string message)
    {
        // Only a Player error clears mPrepareing; errors from either player reach the error
        // callback.
        if (source == Player)
        {
            mPrepareing = false;
        }
        mErrEvent?.Invoke(message);
    }
}
