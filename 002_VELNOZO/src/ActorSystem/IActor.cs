/*
 * Every member is a plain signature, so each backend must match these parameter lists exactly and
 * callers never see which one draws the body. The members cover loading a body, slots and a mount;
 * effects; animation states; colour, shader and sorting; flip, scale and offset; local movement;
 * hit tests and culling; and the OnRespawn and OnRecycle hooks. Many trailing parameters are
 * optional, and their default values are taken at each call site, so changing a default here
 * reaches a caller only once that caller is rebuilt.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;

namespace ActorSystem
{
    /// <summary>
    /// An entity's visual body, whichever backend draws it: a 3D model (Actor), DragonBones
    /// (DragonBonesActor) or Spine (SpineActor). Entities, UI model views and light maps drive
    /// the body through this interface only.
    /// </summary>
    public interface IActor
    {
        Transform ModelRoot { get; }

        /// <summary>
        /// Two overloads load a body: this one by a numeric body ID with int slot IDs, the next by
        /// a body name with a list of slot names. Only this one takes isSoftClip.
        /// </summary>
        void LoadBody(int bodyID, int[] slots, bool isGUI, float scale, bool isSoftClip = false, System.Action onLoadFinish = null, bool small = false);

        void LoadBody(string bodyName, List<string> slotComponnets, bool isGUI, float scale, System.Action onLoadFinish = null, bool small = false);

        /// <summary>
        /// Unlike LoadBody, this has no isGUI flag and adds fadeInTime, which defaults to -1.
        /// </summary>
        void GUILoadBody(int bodyID, int[] slots, float scale, bool isSoftClip = false, float fadeInTime = -1f, System.Action onLoadFinish = null);

        void LoadSlot(string targetSlot, int slotID, bool small = false);

        void HideSlot(string slotName);

        Transform GetSlotTransform(string hangPoint);

        void ChangeSlotDisplay(string targetSlotName, string slotName, int id);

        void AddSkeletonSlot(string targetSlotName, string separatorSlotName, int id);

        void ChangeFollowActorSlotDisplay(string followSlotName, string slotName, string attachmentName, int id);

        void ChangeSlotImage(string slotName, string iconName);

        void SetSlotInheritColor(string slotName, string subSlotName, bool inherit);

        void Mount(int mountBodyID, int[] mountSlots, string mountHP, float scale, Vector3 offset, System.Action onMountFinish);

        void UnMount();

        /// <summary>
        /// The second overload adds an explicit scale vector; both return an int.
        /// </summary>
        int PlayEffect(int effectID, Vector3 offset, bool attach, bool autoRemove);

        int PlayEffect(int effectID, Vector3 offset, Vector3 scale, bool attach, bool autoRemove);

        int PlayEffectOnActor(int effectID, string hangPoint, Vector3 offset, Vector3 scale, int orderOffset = 0);

        void RemoveEffectOnActor(int id);

        void RotationEffect(int handle, Vector3 rotation);

        /// <summary>
        /// Omitted arguments become speed 1, no finish callback, and -1 for both iLeaveStateID and
        /// loopMode. The finish callback receives an int.
        /// </summary>
        void SetAnimationState(int iStateID, float speed = 1.0f, UnityAction<int> onStateFinish = null, int iLeaveStateID = -1, int loopMode = -1);

        /// <summary>
        /// No parameter here is optional, so every caller passes all six.
        /// </summary>
        void SetAnimationStateWithProgress(int iStateID, float progress, float speed, UnityAction<int> onStateFinish, int iLeaveState, int loopMode);

        void StopAnimationState(int iState, float progress = 0.0f);

        void SetAnimationSpeed(float speed);

        void SetFreezeAnimation(bool freeze);

        void SetAnimation(bool flag);

        void SetUpdateMode(int updateMode);

        void SetColor(Color color);

        Color GetColor();

        void FadeToColor(Color color, float duration, float delayTime, System.Action onComplete);

        /// <summary>
        /// ease is DOTween's Ease enum and defaults to Ease.Flash, whereas the DOLocalMove overload
        /// below takes ease as a plain int.
        /// </summary>
        void Twinkle(float duration, Color color, Ease ease = Ease.Flash);

        void SetGray(bool gray);

        void SetShaderType(int typo);

        void SetShaderRenderQueue(int renderQueue, int zTest);

        void SetSortingLayer(string sortingLayer);

        void SetSortingOrder(int sortOrder);

        int GetSortID();

        void SetFlipX(bool flip);

        void SetFlipY(bool flip);

        bool GetFlipX();

        void SetScale(float scale);

        float GetScale();

        void SetOffset(Vector3 offset);

        Vector3 GetHudOffset();

        Vector3 GetBottomHudOffset();

        Transform GetRootTransform();

        void DOLocalMove(Vector3 targetValue, float loopTime);

        void DOLocalMove(Vector3 targetValue, float speed, int ease);

        void StopLocalMove();

        void ShowShadow(bool show);

        void EnableRayHit(bool enable);

        bool RayHit(Vector3 pos, Ray ray);

        bool RayHitPerspective(Vector3 pos);

        void CheckCulling(Vector3 camPos, float width, float height);

        /// <summary>
        /// The caller supplies a UnityEngine.Rendering CommandBuffer for the body to draw into.
        /// </summary>
        void DrawToBuffer(CommandBuffer commandBuffer);

        void OnRespawn();

        void OnRecycle();
    }
}
