/*
 * Plays frame-by-frame sprite animations on a SpriteRenderer, swapping its sprite each frame.
 * Animations are loaded by name through the asset-ref base class or passed in directly. Load
 * queues names until Start's InitAnimationState, or calls LoadAsset at once. OnAssetLoaded passes
 * the asset to PlayAnimation_Impl, and Update steps frames by their deltaTime. At the end Update
 * loops, holds or hides, then invokes CompleteCallback. Native sizing sets the renderer's size
 * from sprite bounds instead of calling SetNativeSize.
 */
using System.Collections.Generic;
using AssetBundleSystem.Loader;

public class SpriteRenderAnimationPlayer : AssetRefLoaderGenericMono<SpriteAnimation>
{
    /// <summary>
    /// 0 or more is the shown frame, ANIMATION_NONE is idle or finished hidden, and ANIMATION_STOP
    /// is stopped. Both negative values make Update do nothing.
    /// </summary>
    protected int m_CurrentFrameIndex = ANIMATION_NONE;
    private const int ANIMATION_NONE = -1;
    private const int ANIMATION_STOP = -255;
    public UnityEngine.SpriteRenderer visualize;
    public bool IsSetNative;
    public bool isFinishStop;
    /// <summary>
    /// When set, each started animation shows frame 0 and waits for Play.
    /// </summary>
    public bool stopAfterLoad;

    /// <summary>
    /// Time on the current frame. It is zeroed on each advance, dropping any overshoot.
    /// </summary>
    protected float FrameTimePassed;
    protected UnityEngine.RectTransform m_thisRectTransform;
    public UnityEngine.Events.UnityEvent CompleteCallback;
    public bool isOverridePivot;

    /// <summary>
    /// Holds the bundle and animation names that Load queued before Start; InitAnimationState
    /// consumes both entries and empties the array.
    /// </summary>
    public string[] animationLoad;
    protected int animationID = -1;

    protected override void Awake()
    {
        base.Awake();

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
        // A stop set before Start skips the queued load, but the queue is still cleared.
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
            // An animation assigned before Start begins at frame 0; with none, the player counts
            // as stopped.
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
        // Clearing the queue stops Start from overriding the animation supplied here.
        animationLoad = CommonDefines.emptyStringArray;
        PlayAnimation_Impl(spriteAnin);
    }

    protected void PlayAnimation_Impl(SpriteAnimation spriteAnin)
    {
        // At least one frame is required, because frame 0 is shown straight away.
        spriteAnin.Initialize();
        m_CurrentFrameIndex = 0;
        isStop = stopAfterLoad;
        FrameTimePassed = 0f;
        this.enabled = true;
        visualize.enabled = true;
        currentFrames = spriteAnin;
        SpriteFrame frame = currentFrames.spriteFrames[0];
        visualize.sprite = frame.sprite;

        if (IsSetNative)
        {
            // Sets the renderer's size to the first sprite's bounds, which is how this player
            // applies native size.
            visualize.size = frame.sprite.bounds.size;
        }

        if (isOverridePivot)
        {
            m_thisRectTransform.pivot = frame.pivot;
        }
    }

    void StopAnimation()
    {
        // ANIMATION_STOP makes OnAssetLoaded drop any load that finishes afterwards.
        m_CurrentFrameIndex = ANIMATION_STOP;
        visualize.enabled = false;
        visualize.sprite = null;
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
        // Pauses on frame 0; Restart shows frame 0 but keeps the current pause state.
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
            visualize.sprite = frame.sprite;
        }
    }

    public void DisableVisible()
    {
        StopAnimation();
        currentFrames = null;
        OnDisable();
    }

    public void Load(string animation)
    {
        // Finds the asset bundle that holds the named animation before loading from it.
        SpriteAnimationLookupData lookupdata = SpriteConfig.Instance().LookupSpriteAnimation(animation);
        Load(lookupdata.assetbundlename, animation);
    }

    public void Load(string assetbundlename, string animationName)
    {
        // The renderer is hidden only when it shows no sprite yet, so the previous sprite remains
        // until the new one loads.
        if (visualize.sprite == null)
        {
            visualize.enabled = false;
        }

        // Overwrites a previous ANIMATION_STOP so this load's result is accepted.
        m_CurrentFrameIndex = ANIMATION_NONE;

        // Before Start, the names are queued and the component enabled so Start will run.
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
        // A stop after the request was made discards the asset.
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
            visualize.size = go.spriteFrames[0].sprite.bounds.size;
        }
    }

    private void Update()
    {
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
        // The test is strictly greater, and only one frame is advanced per Update, however long
        // the frame took.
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
                        // If the callback stopped the player or started a load, the index is
                        // negative and frame 0 is not drawn.
                        if (m_CurrentFrameIndex < 0)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // Either holds the last frame paused, or hides the renderer with
                    // ANIMATION_NONE. The callback then sees that final state.
                    if (isFinishStop)
                    {
                        isStop = true;
                        m_CurrentFrameIndex = frames.Count - 1;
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
            visualize.sprite = newFrame.sprite;
            // isVisible is false while the renderer is disabled, so a renderer hidden by Load or a
            // finished run is switched back on.
            if (!visualize.isVisible)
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

    public void SetCurrentFrame(int frame)
    {
        // The index must be in range and an animation must be held; the frame timer keeps running.
        SpriteFrame spriteframe = currentFrames.spriteFrames[frame];
        visualize.sprite = spriteframe.sprite;
        m_CurrentFrameIndex = frame;
        SetNativeSize();
    }

    private void SetNativeSize()
    {
        // Applies when an animation is held and either the player's or the animation's flag is
        // set. The size is taken from frame 0's sprite bounds.
        if (currentFrames != null && (IsSetNative || currentFrames.isSetNative))
        {
            visualize.size = currentFrames.spriteFrames[0].sprite.bounds.size;
        }
    }

    public void SetSpriteAniCompleteCallback(UnityEngine.Events.UnityAction e)
    {
        // Removes runtime listeners only; Inspector-assigned persistent listeners remain.
        CompleteCallback.RemoveAllListeners();
        if (e != null)
        {
            CompleteCallback.AddListener(e);
        }
    }

    public void SetAnimationID(int animationID)
    {
        // Uses the id's decimal string as the animation name and does not record the id.
        Load(animationID.ToString());
    }


    public void SetAnimationId(int id)
    {
        animationID = id;
    }

    public bool CheckWantToLoad(int animationId)
    {
        // True if the id differs from the one recorded by SetAnimationId, or if nothing is loaded.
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

    protected override void OnEnable()
    {
        base.OnEnable();

        // Re-enabling replays the held animation from frame 0.
        if (currentFrames)
        {
            PlayAnimation_Impl(currentFrames);
        }
    }
}
