/*
 * Drives a VideoPlayer that renders into a RawImage. The file is found under streaming assets or
 * in the writable folder, and a missing local file is downloaded first. Play sets the URL and
 * calls OnPlay, which starts preparation; the prepareCompleted handler calls OnPlay again, and the
 * pending request then binds the texture and plays. Callers follow progress through the prepare,
 * complete and error callbacks, keyed by the string passed to Play. Reset clears request state on
 * stop or when the object or player is disabled.
 */
using Configs;
using FileSystem;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Debuger = Common.GameLogger;
using Helpers;
using UnityEngine.Video;

public class VideoURLPlayer : MonoBehaviour
{
    protected VideoPlayer Player;
    public RawImage rawImage;
    public enum VideoPathType
    {
        streamingAsset,
        localFiles
    }
    public VideoPathType mPathType;

    private string testFile = "";

    protected UnityAction<string> mCompleteEvent;
    protected UnityAction<string, bool> mPrepareEvent;

    protected string mKey = "";
    private string mFileName = "";
    public float Speed = 1.0f;

    private bool mReqPlay;
    private bool mPrepareing;
    private bool mPlayerEnable;
    protected UnityAction<string> mErrEvent;

    private bool testLoop = false;

    void TestPlay()
    {
        if (string.IsNullOrEmpty(testFile))
        {
            return;
        }

        Play("", testFile, testLoop,"");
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
        Player = gameObject.GetComponent<VideoPlayer>();
        // An existing VideoPlayer on the object is used as configured; only a newly added one gets
        // these URL, no-autoplay and no-loop settings.
        if (Player == null)
        {
            Player = gameObject.AddComponent<VideoPlayer>();
            Player.playOnAwake = false;
            Player.source = VideoSource.Url;
            Player.isLooping = false;
            Player.skipOnDrop = false;
        }

        mPlayerEnable = false;

        // 播放结束
        Player.loopPointReached += PlayFinish;

        // 准备完成
        Player.prepareCompleted += PrepareFinish;

        // 错误
        Player.errorReceived += ErrorReceived;
    }

    void Update()
    {
        // Reacts once, on the frame the VideoPlayer component goes from enabled to disabled, and
        // reports preparation as lost.
        if (!Player.enabled && mPlayerEnable != Player.enabled)
        {
            mPrepareEvent?.Invoke(mKey, false);
            Reset();
        }

        mPlayerEnable = Player.enabled;
    }

    void OnDisable()
    {
        // Only reacts when the whole object is inactive, not when just this component is disabled.
        if (!gameObject.activeInHierarchy)
        {
            mPrepareEvent?.Invoke(mKey, false);
            Reset();
        }
    }

    public void SetPathType(int pathType)
    {
        mPathType = (VideoPathType)pathType;
    }

    /// <summary>
    /// Download callback path: repeats Play's busy checks and confirms the file now exists before
    /// playing it.
    /// </summary>
    void PlayOnLoaded(string filename)
    {
        if (string.IsNullOrEmpty(filename))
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

        var fileFullPath = System.IO.Path.Combine(FileSystem.GamePath.writablePath, filename);
        if (!File.Exists(fileFullPath))
        {
            return;
        }

        Player.url = fileFullPath;

        mReqPlay = true;
        OnPlay();
    }


    public void Play(string url, string fileName ,bool loop, string key)
    {
        // Requests are dropped, not queued, while a clip plays or prepares.
        if (Player.isPlaying)
        {
            return;
        }

        if (mPrepareing)
        {
            return;
        }

        // A paused clip with the same file name resumes in place with the new loop flag; Reset
        // clears the stored name, so after Stop the file is loaded again.
        var isSameVideo = (fileName == mFileName);

        Player.isLooping = loop;

        if (Player.isPaused && isSameVideo)
        {
            PlayNow();
            return;
        }

        // Key and name are stored before the path lookup, so a start triggered by a download still
        // reports under this key.
        mFileName = fileName;
        mKey = key;

        // Empty means the file is being downloaded; playback starts from the download callback.
        var realurl = GetPath(mPathType, url, fileName);
        if (string.IsNullOrEmpty(realurl))
        {
            return;
        }

        Player.url = realurl;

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
        mFileName = "";
    }

    void OnPlay()
    {
        // Activates this behaviour and its object so that Update and the callbacks run; if a
        // parent keeps the object inactive, the request is abandoned.
        enabled = true;
        gameObject.SetActive(true);
        Player.enabled = true;
        if (!gameObject.activeInHierarchy)
        {
            Reset();
            return;
        }
       
        if (!Player.isPrepared)
        {
            // Prepare is issued once per request; PrepareFinish clears mPrepareing and re-enters
            // here, where isPrepared now holds and mReqPlay lets the clip play once.
            if (!mPrepareing)
            {
                Player.Prepare();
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
        rawImage.gameObject.SetActive(true);
        rawImage.enabled = true;
        // The output texture is read here, after preparation has completed.
        rawImage.texture = Player.texture;
        Player.playbackSpeed = Speed;
        Player.Play();
    }

    public void SetPlaySpeed(float speed)
    {
        // Speed is kept for the next PlayNow; a running clip changes speed at once.
        Speed = speed;
        if (Player.isPlaying)
        {
            Player.playbackSpeed = speed;
        }
    }

    string GetPath(VideoPathType pathType , string serverURL, string filename)
    {
        var url = "";
        switch(pathType)
        {
            case VideoPathType.streamingAsset:
                url = Path.Combine(GamePath.streamingAssetsUrl, filename);
                break;
            case VideoPathType.localFiles:
                url = Path.Combine(GamePath.writablePath, filename);
                // A missing local file starts a download and returns an empty path, so Play waits
                // for OnLoaded.
                if (!File.Exists(url))
                {
                    DownloadVideo(serverURL, filename);
                    url = "";
                }
                break;
        }
        return url;
    }

    public void SetLoop(bool loop)
    {
        Player.isLooping = loop;
    }

    public void Continue()
    {
        // Continue only resumes a paused clip; Pause only affects a playing one.
        if (!Player.isPaused)
        {
            return;
        }
        PlayNow();
    }

    public void Pause()
    {
        if (!Player.isPlaying)
        {
            return;
        }
        Player.Pause();
    }

    public void Stop()
    {
        Player.Stop();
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

    void PlayFinish(VideoPlayer source)
    {
        // loopPointReached fires when playback reaches the end of the clip.
        mCompleteEvent?.Invoke(mKey);
    }

    void PrepareFinish(VideoPlayer source)
    {
        mPrepareing = false;
        mPrepareEvent?.Invoke(mKey, true);
        OnPlay();
    }

    void OnLoaded(string key, string filename, string error)
    {
        // A failed download calls the complete callback with "-1" in place of the key.
        if (string.IsNullOrEmpty(error))
        {
            PlayOnLoaded(filename);
        }
        else
        {
            Debug.LogErrorFormat("load video err:{0}", error);
            if (null != mCompleteEvent)
            {
                mCompleteEvent("-1");
            }
        }
    }

    void DownloadVideo(string baseURL, string filename)
    {
        var filepath = System.IO.Path.Combine(FileSystem.GamePath.writablePath, filename);

        ResourceHelper.StartDownloadFileEx(baseURL, filename, 0, OnLoaded, null, "");
    }

    void ErrorReceived(VideoPlayer source, string message)
    {
        // Clearing mPrepareing after an error lets a later Play try again.
        mPrepareing = false;
        mErrEvent?.Invoke(message);
    }
}
