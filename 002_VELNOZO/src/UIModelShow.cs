/*
 * Shows a Spine or DragonBones model in the UI and, when this object has a RawImage, draws the
 * model into a render texture for that image. SetTarget replaces the actor with a fresh child
 * created by CreateActor and starts loading the body. When loading finishes, OnLoadBodyFinish runs
 * the pending callback, places the HUD target, binds the follow pairs and renders once. While a
 * RawImage is present, Update redraws the actor every frame through a command buffer. The
 * orthographic projection is sized from DefaultOrthographicSize and the model scale. Most other
 * public methods forward to the current actor and do nothing when there is none.
 */
using ActionSystem;
using ActorSystem;
using Common;
using DragonBones;
using EntitySystem;
using Helpers;
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.UI;

public class UIModelShow : MonoBehaviour
{
    /// <summary>
    /// Transforms that track named DragonBones slots once a body has loaded. Update drives them
    /// each frame.
    /// </summary>
    [SerializeField] public List<FollowPair> FollowPairs = new List<FollowPair>();

    public int modelId = 0;
    public int animId = 0;
    public float scale = 1f;

    private void LoadModel()
    {
        // Does nothing in edit mode or when modelId is 0 or less. Start is the only caller.
        if (Application.isPlaying && modelId > 0)
        {
            SetTarget(modelId, scale, null, animId, false, false, FadeoutTime);
        }
    }

    protected IActor m_ActorTarget = null;
    public IActor actorTarget => m_ActorTarget;
    /// <summary>
    /// Set to 1/scale by SetTarget, so scale 2 halves the visible height and the model appears
    /// twice as large.
    /// </summary>
    protected float m_OrthographicSizeScale = 1;
    UISpineActor m_uiSpineActor;

    protected GameObject m_ActorGameObject = null;
    protected System.Action m_OnLoadFinish = null;

    //UGUI RTT Dependency
    [Tooltip("如果包含RawImage组件则开启软遮罩")]
    protected bool m_EnableRTT = false;

    public Transform HudTarget;
    protected RawImage m_TargetRawImage;
    protected RenderTexture m_RenderTexture;
    protected CommandBuffer m_CommandBuffer;
    protected Camera captureCamera;
    /// <summary>
    /// Full orthographic height before scaling; GenRenderTexure halves it.
    /// </summary>
    public float DefaultOrthographicSize = 260;
    public float DefaultNearPlane = -1;
    public float DefualtFarPlane = 1;
    public int DefaultAnisoLevel = 1;
    public int DefaultAntiAliasing = 0;
    public bool CanvasGroupCompatible = true;
    public bool PMAVertexColor = true;
    public bool TintBlack = false;
    public float FadeoutTime = 0.6f;
    /// <summary>
    /// Texture size is the rect size times this value, truncated. A 100x50 rect gives a 200x100
    /// texture.
    /// </summary>
    public float RenderTextureScale = 2;

    protected bool m_EnableFollow = false;

    //Unity TickSystem
    private void Start()
    {
        LoadModel();
    }

    private void Update()
    {
        // This flag is true only after InitFollow has found pairs and an actor.
        if (m_EnableFollow)
        {
            for (int i = 0; i < FollowPairs.Count; ++i)
            {
                FollowPairs[i].Update();
            }
        }

        // Redraws every frame whenever render-to-texture is active and an actor exists.
        GenRenderTexure();
    }

    protected virtual void OnDestroy()
    {
        RemoveTarget();
        ReleaseSoftMask();
    }

    internal void InitSoftMask()
    {
        m_EnableRTT = false;
        // Render-to-texture depends only on whether this object has a RawImage, and this check is
        // repeated on every CreateActor.
        m_TargetRawImage = gameObject.GetComponent<RawImage>();
        if (null != m_TargetRawImage)
        {
            m_EnableRTT = true;
        }

        InitSoftMaskCommandBuffer();
    }

    internal void InitSoftMaskCommandBuffer()
    {
        // The buffer and texture are created once and then kept until ReleaseSoftMask runs. A
        // later size change is handled in GenRenderTexure.
        if (m_EnableRTT && m_CommandBuffer == null)
        {
            m_CommandBuffer = new CommandBuffer();
            m_CommandBuffer.name = "DragonBoneToTex";
            Vector2 size = m_TargetRawImage.rectTransform.sizeDelta;
            CreateRenderTexture(size);
        }
    }

    internal void CreateRenderTexture(Vector2 size)
    {
        // Frees the previous texture before the new one replaces it on the RawImage.
        if (m_RenderTexture != null)
        {
            m_RenderTexture.Release();
            Destroy(m_RenderTexture);
        }

        // A depth of 0 means the texture has no depth buffer.
        m_RenderTexture = new RenderTexture((int) (size.x * RenderTextureScale),
            (int) (size.y * RenderTextureScale), 0, RenderTextureFormat.ARGB32);
        m_RenderTexture.antiAliasing = DefaultAntiAliasing;
        m_RenderTexture.anisoLevel = DefaultAnisoLevel;
        m_TargetRawImage.texture = m_RenderTexture;
    }

    internal void ReleaseSoftMask()
    {
        m_EnableRTT = false;
        if (m_RenderTexture != null)
        {
            m_RenderTexture.Release();
            Destroy(m_RenderTexture);
            m_RenderTexture = null;
        }

        if (m_CommandBuffer != null)
        {
            m_CommandBuffer.Release();
            m_CommandBuffer = null;
        }

        m_TargetRawImage = null;
    }

    internal void GenRenderTexure()
    {
        // Skips the draw when there is no RawImage or before the first CreateActor.
        if (false == m_EnableRTT || null == m_ActorGameObject)
        {
            return;
        }

        Vector2 size = m_TargetRawImage.rectTransform.sizeDelta;

        // Rebuilds when the rect size changes; the texture dimension is compared with the
        // truncated scaled rect size.
        if (m_TargetRawImage.texture.width != (int) (size.x * RenderTextureScale) ||
            m_TargetRawImage.texture.height != (int) (size.y * RenderTextureScale))
        {
            CreateRenderTexture(size);
        }

        m_CommandBuffer.Clear();
        m_CommandBuffer.SetRenderTarget(m_TargetRawImage.texture);
        m_CommandBuffer.ClearRenderTarget(true, true, Color.clear, 1.0f);
        // For example, with the default 260, scale 2 (size scale 0.5) and actor localScale.y 1,
        // the half height is 260*0.5*0.5*1 = 65.
        float halfHeight = (DefaultOrthographicSize * m_OrthographicSizeScale) * 0.5f *
                     m_ActorGameObject.transform.localScale.y;
        // The width follows the rect's aspect ratio, so a 200x100 rect shows 130 units across for
        // a half height of 65.
        float aspect = size.x / size.y;
        Matrix4x4 projection = Matrix4x4.Ortho(-halfHeight * aspect, halfHeight * aspect, -halfHeight, halfHeight, DefaultNearPlane,
            DefualtFarPlane);

        // The view matrix is this object's world-to-local matrix, so the actor is drawn relative
        // to this object's pivot.
        Matrix4x4 changeMatrix = this.transform.worldToLocalMatrix;
        // Converts the projection to the clip-space convention of the active graphics API.
        m_CommandBuffer.SetViewProjectionMatrices(changeMatrix, GL.GetGPUProjectionMatrix(projection, false));
        m_ActorTarget.DrawToBuffer(m_CommandBuffer);
        // Runs at once, inside Update, rather than at a camera event.
        Graphics.ExecuteCommandBuffer(m_CommandBuffer);
        m_RenderTexture.ResolveAntiAliasedSurface();
    }

    private void CreateActor(int modelID)
    {
        // InitSoftMask runs before the old actor is removed, so the render texture exists before
        // the new actor draws.
        InitSoftMask();
        RemoveTarget();
        // The model table decides between a Spine actor and a DragonBones actor.
        if (Singleton<DragonBonesConfig>.Instance().IsSpineBody(modelID))
        {
            m_ActorGameObject = new GameObject("SpineActor");
            m_ActorGameObject.transform.SetParent(this.transform, false);
            // As first sibling, the actor comes before this object's other children in UI draw
            // order.
            m_ActorGameObject.transform.SetAsFirstSibling();
            m_uiSpineActor = m_ActorGameObject.AddComponent<UISpineActor>();
            m_ActorTarget = m_uiSpineActor;
            return;
        }

        // Only the DragonBones actor object is given a RectTransform.
        m_ActorGameObject = new GameObject("DragonActor", typeof(RectTransform));
        m_ActorGameObject.transform.SetParent(this.transform, false);
        m_ActorGameObject.transform.SetAsFirstSibling();
        m_ActorTarget = m_ActorGameObject.AddComponent<DragonBonesActor>();
    }

    protected void OnLoadBodyFinish()
    {
        if (m_OnLoadFinish != null)
        {
            // The load callback runs at most once.
            m_OnLoadFinish();
            m_OnLoadFinish = null;
        }

        FlushHUDTarget();
        InitFollow();
        GenRenderTexure();
    }

    public virtual void SetTarget(int modelID, float scale, int[] componnets, int animationID, bool stopAnim = false,
        bool softMask = false, float fadeIn = 0.6f, System.Action action = null)
    {
        CreateActor(modelID);
        // Reapplies the stored flags, but only a Spine actor takes them.
        InitUISpinePara(CanvasGroupCompatible, PMAVertexColor, TintBlack);
        m_OrthographicSizeScale = 1.0f / scale;
        // A callback still pending from an earlier SetTarget runs now, so replacing it does not
        // drop it.
        if (m_OnLoadFinish != null)
        {
            m_OnLoadFinish();
            m_OnLoadFinish = null;
        }

        m_OnLoadFinish = action;
        FlushHUDTarget();

        // When stopAnim is set, the animation is not started now; instead it is stopped once the
        // body has loaded.
        if (!stopAnim)
        {
            m_ActorTarget.SetAnimationState(animationID);
        }

        m_ActorTarget.GUILoadBody(modelID, componnets, scale, softMask, fadeIn, () =>
        {
            if (stopAnim)
            {
                m_ActorTarget.StopAnimationState(animationID);
            }

            OnLoadBodyFinish();
        });

        m_ActorTarget.SetSortingLayer("Default");
    }

    public int PlayEffectOnActor(int effectID, string slotName, Vector3 offset, Vector3 scale, int OrderOffset)
    {
        return m_ActorTarget.PlayEffectOnActor(effectID, slotName, offset, scale, OrderOffset);
    }

    public void EnableUpdateRendererSize(bool enable)
    {
        if (m_uiSpineActor != null)
        {
            m_uiSpineActor.EnableUpdateRendererSize(enable);
        }
    }

    public void InitUISpinePara(bool canvasGroupCompatible, bool PMAVertexColor, bool tintBlack)
    {
        CanvasGroupCompatible = canvasGroupCompatible;
        this.PMAVertexColor = PMAVertexColor;
        TintBlack = tintBlack;

        if (m_uiSpineActor != null)
        {
            m_uiSpineActor.EnableCanvasGroupCompatible(canvasGroupCompatible);
            m_uiSpineActor.EnablePmaVertexColor(PMAVertexColor);
            m_uiSpineActor.EnableTintBlack(TintBlack);
        }
    }

    private void FlushHUDTarget()
    {
        if (null != HudTarget)
        {
            // A flipped actor mirrors the HUD offset: (30, 100) becomes (-30, 100).
            Vector3 hudOffset = m_ActorTarget.GetHudOffset();
            if (m_ActorTarget.GetFlipX())
            {
                hudOffset.x = -hudOffset.x;
            }

            HudTarget.localPosition = hudOffset;
        }
    }

    /// <summary>
    /// Binds one transform to a DragonBones slot. The slot is looked up by name in Init, and the
    /// transform copies the slot's pose in Update.
    /// </summary>
    [System.Serializable]
    public class FollowPair
    {
        [SerializeField] public Vector3 offset = Vector3.zero;
        [SerializeField] public string targetName;
        [SerializeField] public Transform follow;
        [SerializeField] public bool followRotation = true;
        /// <summary>
        /// Only Init sets this flag. It stays false without a follow transform, with a
        /// non-DragonBones actor or with an unknown slot name.
        /// </summary>
        protected bool enable = false;
        protected Transform target = null;

        public void Init(IActor dbTarget)
        {
            enable = false;

            if (null != follow)
            {
                DragonBonesActor dpActor = dbTarget as DragonBonesActor;
                if (dpActor != null)
                {
                    Slot slot = dpActor.GetSlot(targetName);
                    if (null != slot)
                    {
                        UnitySlot dpSlot = slot as UnitySlot;
                        // Follows the transform of the slot's render display.
                        target = dpSlot._renderDisplay.transform;

                        enable = true;
                    }
                }
            }
        }

        public void Update()
        {
            if (enable)
            {
                if (followRotation)
                {
                    follow.rotation = target.rotation;
                }

                // The offset is added in world space and is not rotated with the target.
                follow.position = target.position + offset;
            }
        }
    }

    protected void InitFollow()
    {
        // Following is switched on for the whole list here; each pair then enables itself in Init.
        if (FollowPairs != null && FollowPairs.Count > 0 && null != m_ActorTarget)
        {
            m_EnableFollow = true;
            for (int i = 0; i < FollowPairs.Count; ++i)
            {
                FollowPairs[i].Init(m_ActorTarget);
            }
        }
        else
        {
            m_EnableFollow = false;
        }
    }

    //动画播放可中断, 默认中断当前状态1
    public virtual void SetAnimationState(int animationID, float speed = 1.0f,
        UnityAction<int> onFinish = null, int iLeaveStateID = -1)
    {
        m_ActorTarget?.SetAnimationState(animationID, speed, onFinish, iLeaveStateID);
    }

    public void SetAnimationStateWithProgress(int iStateID, float progress, float speed, UnityAction<int> onStateFinish,
        int iLeaveStateID, int loopMode)
    {
        // Needs a current actor. Unlike the methods around it, this call has no null check.
        m_ActorTarget.SetAnimationStateWithProgress(iStateID, progress, speed, onStateFinish, iLeaveStateID, loopMode);
    }

    public virtual void StopAnimationState(int iState = -1, float progress = 0)
    {
        m_ActorTarget?.StopAnimationState(iState, progress);
    }

    public virtual void SetTargetOffset(float offsetX, float offsetY)
    {
        m_ActorTarget?.SetOffset(new Vector3(offsetX, offsetY, 0));
    }

    public virtual void SetTargetScale(float scale)
    {
        m_ActorTarget?.SetScale(scale);
    }

    public void SetTargetFlipX(bool flipx)
    {
        if (null != m_ActorTarget)
        {
            m_ActorTarget.SetFlipX(flipx);
            FlushHUDTarget();
        }
    }

    public void SetTargetFlipY(bool flipy)
    {
        if (null != m_ActorTarget)
        {
            m_ActorTarget.SetFlipY(flipy);
            FlushHUDTarget();
        }
    }

    public void SetSlotDisplayIndex(string slotName, int displayIndex)
    {
        if (null != m_ActorTarget)
        {
            DragonBonesActor dpActor = m_ActorTarget as DragonBonesActor;
            if (dpActor != null)
            {
                dpActor.SetSlotDisplayIndex(slotName, displayIndex);
            }
        }
    }

    public void SetSlotAttachment(string slotName, string attachmentName)
    {
        if (null != m_ActorTarget)
        {
            UISpineActor uiSpineActor = m_ActorTarget as UISpineActor;
            if (uiSpineActor != null)
            {
                uiSpineActor.SetSlotAttachment(slotName, attachmentName);
            }
        }
    }

    public void ChangeSlotDisplay(string targetSlot, string attachment, int id)
    {
        m_ActorTarget?.ChangeSlotDisplay(targetSlot, attachment, id);
    }

    public void AddSkeletonSlot(string slotName, string attachmentName, int id)
    {
        m_ActorTarget?.AddSkeletonSlot(slotName, attachmentName, id);
    }

    public void ChangeFolllowActorSlotDisplay(string followSlotName, string targetSlot, string defaultAttachment,
        int id)
    {
        m_ActorTarget?.ChangeFollowActorSlotDisplay(followSlotName, targetSlot, defaultAttachment, id);
    }

    public void LoadSlot(string slotName, int id)
    {
        // An id of 0 or less hides the slot instead of loading it.
        if (id > 0)
        {
            this.m_ActorTarget?.LoadSlot(slotName, id, false);
        }
        else
        {
            this.m_ActorTarget?.HideSlot(slotName);
        }
    }

    public void RemoveTarget()
    {
        if (null != m_ActorGameObject)
        {
            // The actor runs its recycle step before its GameObject is destroyed.
            m_ActorTarget.OnRecycle();

            GameObject.Destroy(m_ActorGameObject);
            m_ActorTarget = null;
            m_ActorGameObject = null;
        }

        // Following is switched off even when no actor existed.
        m_EnableFollow = false;
    }

    public void SetColor(Color color)
    {
        m_ActorTarget?.SetColor(color);
    }

    public void SetGray(bool gray)
    {
        m_ActorTarget?.SetGray(gray);
    }

    public void FadeToColor(UnityEngine.Color color, float duration, float delayTime, System.Action callback)
    {
        m_ActorTarget?.FadeToColor(color, duration, delayTime, callback);
    }

    public void SetAnimationSpeed(float speed)
    {
        m_ActorTarget?.SetAnimationSpeed(speed);
    }

    public void Mount(int mountBodyID, int[] mountSlots, string mountHP, float scale, Vector3 offset,
        System.Action onMountFinish)
    {
        m_ActorTarget?.Mount(mountBodyID, mountSlots, mountHP, scale, offset, onMountFinish);
    }

    public void UnMount()
    {
        m_ActorTarget?.UnMount();
    }

    public void SetMountSeparaterSlotName(string sSlotName, int sortingOrderIncreament, int baseSortingOrder)
    {
        if (null != m_uiSpineActor)
        {
            // A single slot name is wrapped in an array, and the call applies only to Spine
            // actors.
            m_uiSpineActor.SetMountSeparatorSlotNames(new[] {sSlotName}, sortingOrderIncreament, baseSortingOrder);
        }
    }
}
