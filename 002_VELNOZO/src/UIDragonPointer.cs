/*
 * Extends the UI model viewer with a stop-at-progress option and a lookup of a DragonBones slot's
 * display transform. The enable, disable, touch-down and click-action methods have empty bodies,
 * and touch-up only clears mIsTouchDown.
 */
using ActionSystem;
using ActorSystem;
using Common;
using DragonBones;
using Helpers;
using HedgehogTeam.EasyTouch;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIDragonPointer : UIModelShow
{
    protected UnityAction<string> m_Action;
    Camera m_Camera;
    bool mIsTouchDown = false;

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    public void OnTouchDown(HedgehogTeam.EasyTouch.Gesture gesture)
    {
    }

    public void OnTouchUp(HedgehogTeam.EasyTouch.Gesture gesture)
    {
        mIsTouchDown = false;
    }

    public void SetTarget(int modelID, float scale, int[] componnets, int animationID, bool stopAnim, float stopProgress,
        bool softMask, int fadetime, System.Action action)
    {
        // fadetime is an int here and is passed on as the float fade-in time.
        base.SetTarget(modelID, scale, componnets, animationID, stopAnim, softMask, fadetime, action);

        if (stopAnim)
        {
            // This runs right after the base call, before the body finishes loading. The base also
            // stops the animation in its load callback, but without the progress argument.
            m_ActorTarget.StopAnimationState(animationID, stopProgress);
        }
    }

    public Transform GetSlotTransform(string slotName)
    {
        if (null != m_ActorTarget)
        {
            DragonBonesActor dpActor = m_ActorTarget as DragonBonesActor;
            if (dpActor != null)
            {
                Slot slot = dpActor.GetSlot(slotName);
                if (slot != null)
                {
                    // Returns null when the actor is not DragonBones, when the slot is missing, or
                    // when the slot's display is not a Transform.
                    return (slot.display as Transform);
                }
            }
        }

        return null;
    }

    public void SetClickAction(UnityAction<string> action)
    {
    }
}
