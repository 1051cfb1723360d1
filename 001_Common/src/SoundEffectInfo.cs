/*
 * One reusable slot for a sound effect on a fixed AudioSource. Play resets the slot, gives it a
 * new handle id, records the request and starts an async load whose callback carries that id, so a
 * result for an earlier play is ignored. A one-shot frees the slot through a coroutine run on
 * SoundManager once the clip has had time to finish. A loop with an interval reloads and replays
 * the clip after each pass, and a loop without one assigns the clip and calls Play. IsAvail tells
 * whether the slot is free, and Reset returns it to that state.
 */
using System.Collections;
using UnityEngine;
using AssetBundleSystem;

public class SoundEffectInfo
{
    private int _mHandleId;

    public int HandleId
    {
        get { return _mHandleId; }
    }

    private int _mSoundIndex;

    public int SoundIndex
    {
        get { return _mSoundIndex; }
    }

    private AudioSource _mAudioSource = null;

    public AudioSource AudioSource
    {
        get { return _mAudioSource; }
    }

    private bool _mIsAvail = true;

    public bool IsAvail
    {
        get { return _mIsAvail; }
    }

    private float _mStamp;

    public float Stamp
    {
        get { return _mStamp; }
    }

    private int _mPriority;

    public int Priority
    {
        get { return _mPriority; }
    }

    private float _mVolWeight;

    public float volWeight
    {
        get { return _mVolWeight; }
        set { _mVolWeight = value; }
    }

    private GameCore.SoundEffectFilter _mFilterType;

    public GameCore.SoundEffectFilter FilterType
    {
        get { return _mFilterType; }
    }

    protected AssetBundleSystem.AssetRefHolder m_assetRefHolder = new AssetBundleSystem.AssetRefHolder();
    public IAssetRef assetRef { get { return m_assetRefHolder.assetRef; } set { m_assetRefHolder.assetRef = value; } }

    private string _mBundleName;

    private string _mAssetName;

    private bool _mIsLoop;

    private float _mLoopInterval;

    private Coroutine m_onPlayFinishCoroutine;

    public SoundEffectInfo(int soundIndex, AudioSource audioSource)
    {
        _mSoundIndex = soundIndex;
        _mAudioSource = audioSource;
        _mIsAvail = true;
        _mBundleName = string.Empty;
        _mAssetName = string.Empty;
        _mIsLoop = false;
        _mPriority = 0;
        _mStamp = 0;
        _mHandleId = 0;
        _mVolWeight = 1f;
    }

    public void Reset()
    {
        assetRef = null;
        _mIsAvail = true;
        _mIsLoop = false;
        _mAudioSource.clip = null;
        _mBundleName = string.Empty;
        _mAssetName = string.Empty;
        _mPriority = 0;
        _mStamp = 0;
        _mHandleId = 0;
        _mVolWeight = 1f;
        _mLoopInterval = 0;
        _mFilterType = GameCore.SoundEffectFilter.None;

        // Coroutines run on SoundManager, so a pending finish or repeat can only be stopped while
        // SoundManager exists. Stopping it keeps a freed slot from being reset or replayed later.
        if (m_onPlayFinishCoroutine != null && GameCore.SoundManager.Instance != null)
        {
            GameCore.SoundManager.Instance.StopCoroutine(m_onPlayFinishCoroutine);
            m_onPlayFinishCoroutine = null;
        }
    }

    public void Stop()
    {
        _mAudioSource.Stop();
        // Reset alone does not halt the AudioSource, so Stop halts it first.
        Reset();
    }

    public static int s_handle_counter = 1;
    public static int s_soundIndex_offset = 100000000;
    public void Play(string bundleName, string assetName, GameCore.SoundEffectFilter filterType, bool loop, int priority, float loopInterval)
    {
        Reset();
        // For example, sound index 3 with the counter at 7 gives handle 300000007, and the counter
        // moves to 8, so the id identifies both the slot and this particular play.
        _mHandleId = _mSoundIndex * s_soundIndex_offset + s_handle_counter;
        s_handle_counter++;
        _mIsAvail = false;
        _mBundleName = bundleName;
        _mAssetName = assetName;
        _mIsLoop = loop;
        _mPriority = priority;
        _mStamp = Time.realtimeSinceStartup;
        _mLoopInterval = loopInterval;
        _mFilterType = filterType;
        const int kMaxRetryCount = 1;
        AssetBundleSystem.Loader.AssetLoader.LoadAsset<AudioClip>
            (new object[] { _mHandleId }, _mBundleName, _mAssetName, false , kMaxRetryCount, 
            new AssetBundleSystem.Loader.LoadAssetRefCallback<AudioClip>(OnResourceLoaded));
    }

    void OnResourceLoaded(object[] data, AudioClip clip, IAssetRef newAssetRef)
    {
        // A slot that was reset or stopped since the request drops the result.
        if (_mIsAvail)
        {
            return;
        }
        if (clip == null)
        {
            // A failed load frees the slot at once.
            _mIsAvail = true;
            return;
        }
        int handleId = (int)data[0];
        if (handleId != _mHandleId)
            return;

		GameCore.SoundManager.Instance.AddAssetRef(newAssetRef);
		assetRef = newAssetRef;

        if (!_mIsLoop)
        {
            _mAudioSource.PlayOneShot(clip);
            if(GameCore.SoundManager.Instance != null)
            {
                // The 0.5 second margin lets the one-shot finish before Reset clears the slot, so
                // a 2 second clip frees it after 2.5 seconds.
                m_onPlayFinishCoroutine = GameCore.SoundManager.Instance.StartCoroutine(OnPlayFinish(clip.length + 0.5f));
            }

        }
        else
        {
            if (_mLoopInterval == 0)
            {
                _mAudioSource.clip = clip;
                _mAudioSource.Play();
            }
            else
            {
                _mAudioSource.PlayOneShot(clip);
                if(GameCore.SoundManager.Instance != null)
                {
                    // For example, a 2 second clip with an interval of 3 restarts 5.5 seconds
                    // after each start, through OnPlayAgain and then this callback again.
                    m_onPlayFinishCoroutine = GameCore.SoundManager.Instance.StartCoroutine(OnPlayAgain(clip.length + 0.5f + _mLoopInterval));
                }
            }
        }
    }

    IEnumerator OnPlayAgain(float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay);
        // Cleared first so a later Reset does not try to stop a coroutine that is about to end.
        m_onPlayFinishCoroutine = null;
        const int kMaxRetryCount = 1;
        // Reuses the same handle id, so OnResourceLoaded accepts the result and schedules the next
        // repeat.
        AssetBundleSystem.Loader.AssetLoader.LoadAsset<AudioClip>
            (new object[] { _mHandleId }, _mBundleName, _mAssetName, false , kMaxRetryCount, 
            new AssetBundleSystem.Loader.LoadAssetRefCallback<AudioClip>(OnResourceLoaded));
    }

    IEnumerator OnPlayFinish(float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay); 
        // Cleared before Reset so Reset does not try to stop the coroutine that is calling it.
        m_onPlayFinishCoroutine = null;       
        Reset();
    }
}
