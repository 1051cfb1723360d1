/*
 * Plays frame-by-frame sprite animations on a UI Image. An animation is either passed in directly
 * or loaded by name through the asset-ref base class. Load either queues the bundle and animation
 * names until Start runs InitAnimationState, or calls LoadAsset at once. OnAssetLoaded then hands
 * the asset to PlayAnimation_Impl, which shows frame 0 and resets the timer. Update advances a
 * frame whenever time on the current one exceeds its deltaTime, and at the end it loops, holds the
 * last frame or hides the image, then fires CompleteCallback. m_CurrentFrameIndex doubles as play
 * state, and isStop is a separate pause flag.
 */
using System.Collections.Generic;
using AssetBundleSystem.Loader;

public class SpriteAnimationPlayer : AssetRefLoaderGenericMono<SpriteAnimation>
{
    /// <summary>
    /// A value of 0 or more is the frame on screen. ANIMATION_NONE means nothing is playing yet, or
    /// a one-shot run ended hidden. ANIMATION_STOP means stopped, and it also makes a load result
    /// that arrives later be discarded.
    /// </summary>
    protected int m_CurrentFrameIndex = ANIMATION_NONE;
    private const int ANIMATION_NONE = -1;
    private const int ANIMATION_STOP = -255;
    public UnityEngine.UI.Image visualize;
    public bool IsSetNative;
    public bool isFinishStop;
    /// <summary>
    /// When set, each newly started animation shows its first frame but stays paused until Play is
    /// called.
    /// </summary>
    public bool stopAfterLoad;

    /// <summary>
    /// Seconds spent on the current frame. It is reset to zero on each advance, so any overshoot
    /// past deltaTime is dropped rather than carried over.
    /// </summary>
    protected float FrameTimePassed;
    protected UnityEngine.RectTransform m_thisRectTransform;
    public UnityEngine.Events.UnityEvent CompleteCallback;
    public bool isOverridePivot;

    /// <summary>
    /// Holds the [bundle name, animation name] pair that Load stores before Start has run.
    /// InitAnimationState reads both entries, then empties the array.
    /// </summary>
    public string[] animationLoad;
    protected int animationID = -1;

    protected override void Awake()
    {
        base.Awake();

        // An unset array becomes the shared empty array, so InitAnimationState can test Length
        // without a null check.
        if (animationLoad == null)
        {
            animationLoad = CommonDefines.emptyStringArray;
        }
        m_thisRectTransform = this.GetComponent<UnityEngine.RectTransform>();
    }

    protected bool _hasStarted = false;

    protected void Start()
    {
        InitAnimationState();
    }

    private void InitAnimationState()
    {
        _hasStarted = true;
        // For a queued load, a frame index left from earlier playing is reset to ANIMATION_NONE. A
        // stop made before Start (ANIMATION_STOP) cancels the load, but the queue is still
        // emptied.
        if (animationLoad.Length > 0)
        {
            if (m_CurrentFrameIndex != ANIMATION_STOP)
            {
                if (m_CurrentFrameIndex > -1)
                {
                    m_CurrentFrameIndex = ANIMATION_NONE;
                }
                LoadAsset(animationLoad[0], animationLoad[1], OnAssetLoaded);
            }
            animationLoad = CommonDefines.emptyStringArray;
        }
        else
        {
            // With nothing queued, an animation assigned before Start plays from frame 0; with no
            // animation at all, the player is marked stopped.
            if (currentFrames != null)
            {
                if (m_CurrentFrameIndex == ANIMATION_NONE)
                {
                    m_CurrentFrameIndex = 0;
                }
            }
            else
            {
                m_CurrentFrameIndex = ANIMATION_STOP;
            }
        }
    }

    public SpriteAnimation currentFrames { get; protected set; }

    public void PlayAnimation(SpriteAnimation spriteAnin)
    {
        m_assetRefHolder.Clear();
        // Emptying the queue keeps a later Start from replacing the animation passed in here.
        animationLoad = CommonDefines.emptyStringArray;
        PlayAnimation_Impl(spriteAnin);
    }

    protected void PlayAnimation_Impl(SpriteAnimation spriteAnin)
    {
        // The animation needs at least one frame, since frame 0 is shown immediately; playback
        // always restarts from the beginning.
        spriteAnin.Initialize();
        m_CurrentFrameIndex = 0;
        isStop = stopAfterLoad;
        FrameTimePassed = 0f;
        this.enabled = true;
        visualize.enabled = true;
        currentFrames = spriteAnin;
        SpriteFrame frame = currentFrames.spriteFrames[0];
        visualize.overrideSprite = frame.sprite;

        if (IsSetNative)
        {
            visualize.SetNativeSize();
        }

        if (isOverridePivot)
        {
            m_thisRectTransform.pivot = frame.pivot;
        }
    }

    void StopAnimation()
    {
        // This uses ANIMATION_STOP rather than ANIMATION_NONE, so OnAssetLoaded ignores a load
        // still in flight.
        m_CurrentFrameIndex = ANIMATION_STOP;
        visualize.enabled = false;
        visualize.overrideSprite = null;
    }

    bool isStop;
    public void Stop()
    {
        isStop = true;
    }

    public void Play()
    {
        isStop = false;
    }

    public void Rewind()
    {
        // Pauses and shows frame 0. Restart does the same without touching isStop, so a running
        // animation carries on from the start.
        isStop = true;
        m_CurrentFrameIndex = 0;

        SetFirstFrame();
        SetNativeSize();
    }

    public void Restart()
    {
        m_CurrentFrameIndex = 0;

        SetFirstFrame();
        SetNativeSize();
    }

    public void SetFirstFrame()
    {
        if (currentFrames != null)
        {
            SpriteFrame frame = currentFrames.spriteFrames[0];
            visualize.overrideSprite = frame.sprite;
        }
    }

    public void DisableVisible()
    {
        // Calls OnDisable directly; the component's own enabled flag is not changed.
        StopAnimation();
        currentFrames = null;
        OnDisable();
    }

    public void Load(string animation)
    {
        SpriteAnimationLookupData lookupdata = SpriteConfig.Instance().LookupSpriteAnimation(animation);
        Load(lookupdata.assetbundlename, animation);
    }

    public void Load(string assetbundlename, string animationName)
    {
        // The image is hidden only if no sprite is shown yet, so an old sprite stays visible until
        // the new animation arrives.
        if (!visualize.overrideSprite)
        {
            visualize.enabled = false;
        }

        // Setting ANIMATION_NONE clears a previous ANIMATION_STOP, so the result of this load is
        // applied.
        m_CurrentFrameIndex = ANIMATION_NONE;

        // Before Start, the names are queued and the component is enabled, so that Start runs and
        // picks them up.
        if (!_hasStarted)
        {
            animationLoad = new string[] { assetbundlename, animationName };
            this.enabled = true;
            return;
        }
        LoadAsset(assetbundlename, animationName, OnAssetLoaded);
    }

    public void OnAssetLoaded(object[] args, SpriteAnimation go)
    {
        // A StopAnimation or DisableVisible made after the request discards the loaded asset.
        if (m_CurrentFrameIndex == ANIMATION_STOP)
        {
            return;
        }
        m_CurrentFrameIndex = 0;
        FrameTimePassed = 0f;
        visualize.enabled = true;
        PlayAnimation_Impl(go);

        if (IsSetNative)
        {
            visualize.SetNativeSize();
        }
    }

    private void Update()
    {
        // A negative index or a pause leaves whatever is on screen untouched.
        if (m_CurrentFrameIndex < 0 || isStop)
        {
            return;
        }

        if (currentFrames == null)
        {
            UnityEngine.Debug.LogErrorFormat("{0} CurrentFrames == null CurrentFrameIndex {1} assetRef = {2}", this.name, m_CurrentFrameIndex, (assetRef == null) ? "null" : assetRef.name);
            StopAnimation();
            return;
        }

        List<SpriteFrame> frames = currentFrames.spriteFrames;
        SpriteFrame currFrame = frames[m_CurrentFrameIndex];

        FrameTimePassed += UnityEngine.Time.deltaTime;
        // The test is strictly greater. With deltaTime 0.1 and updates of about 0.0167 s, the
        // frame changes on roughly the seventh update, and at most one frame advances per Update.
        if (FrameTimePassed > currFrame.deltaTime)
        {
            m_CurrentFrameIndex += 1;
            if (m_CurrentFrameIndex == frames.Count)
            {
                if (currentFrames.loop)
                {
                    m_CurrentFrameIndex = 0;
                    if (CompleteCallback != null)
                    {   //在CompleteCallback中有可能检查 playani.m_CurrentFrameIndex;如果这里置成了0了，就无法正确检查结果了。
                        CompleteCallback.Invoke();
                        // The callback may have stopped the player or started a new load, which
                        // leaves the index negative. Returning then keeps frame 0 from being drawn
                        // over that.
                        if (m_CurrentFrameIndex < 0)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // Holds the last frame and pauses, or else hides the image with
                    // ANIMATION_NONE. CompleteCallback runs afterwards, so it sees the final
                    // state.
                    if (isFinishStop)
                    {
                        m_CurrentFrameIndex = frames.Count - 1;
                        isStop = true;
                    }
                    else
                    {
                        m_CurrentFrameIndex = ANIMATION_NONE;
                        visualize.enabled = false;
                    }
                    if (CompleteCallback != null)
                    {
                        CompleteCallback.Invoke();
                    }
                    return;
                }
            }

            SpriteFrame newFrame = frames[m_CurrentFrameIndex];
            visualize.overrideSprite = newFrame.sprite;
            // Shows the image again if a load or a finished run had disabled it.
            if (!visualize.isActiveAndEnabled)
            {
                visualize.enabled = true;
            }

            SetNativeSize();

            if (isOverridePivot)
            {
                m_thisRectTransform.pivot = newFrame.pivot;
            }
            FrameTimePassed = 0f;
        }
    }

    /// <summary>
    /// frame must be a valid index, and an animation must be loaded. The timer is not reset, so the
    /// new frame inherits the time already spent.
    /// </summary>
    public void SetCurrentFrame(int frame)
    {
        SpriteFrame spriteframe = currentFrames.spriteFrames[frame];
        visualize.overrideSprite = spriteframe.sprite;
        m_CurrentFrameIndex = frame;
        SetNativeSize();
    }

    private void SetNativeSize()
    {
        if (IsSetNative || (currentFrames != null && currentFrames.isSetNative))
        {
            visualize.SetNativeSize();
        }
    }

    public void SetSpriteAniCompleteCallback(UnityEngine.Events.UnityAction e)
    {
        // Only listeners added at runtime are removed; persistent ones set in the Inspector stay.
        CompleteCallback.RemoveAllListeners();
        if (e != null)
        {
            CompleteCallback.AddListener(e);
        }
    }

    public void SetAnimationID(int animationID)
    {
        // Loads using the id's decimal string as the animation name. It does not record the id;
        // SetAnimationId does that.
        Load(animationID.ToString());
    }


    public void SetAnimationId(int id)
    {
        animationID = id;
    }
    public bool CheckWantToLoad(int animationId)
    {
        // Example: with 5 recorded, asking for 5 while frames are held gives false, and asking for
        // 6 gives true.
        return animationID != animationId || currentFrames == null;
    }

    public void ReplayAnimation()
    {
        if (currentFrames == null)
        {
            return;
        }
        PlayAnimation_Impl(currentFrames);
    }

    public void DestoryAsset()
    {
    }

    public void UnLoadAnimationAsset()
    {
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // Re-enabling restarts the held animation from frame 0 rather than resuming.
        if (currentFrames)
        {
            PlayAnimation_Impl(currentFrames);
        }
    }
}
