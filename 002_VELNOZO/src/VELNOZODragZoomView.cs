/*
 * Pans and pinch-zooms a child RectTransform (subTransform) inside a viewport with one or two
 * fingers or the mouse wheel, then keeps it inside, covering or touching the viewport depending on
 * the mode flags. Update reads up to two touches into fingers, marks valid ones via
 * CheckTouchVaild, drags in OneFinger, pans and zooms in TwoFinger, wheel-zooms when no touch is
 * valid, then runs CheckSubObjOverViewport. LateUpdate eases toward moveTarget and zoomTarget with
 * Mathf.SmoothDamp, whether the edge check or the public move, zoom and revert calls set them, and
 * fires their callbacks. isTouching and the disableTouchOnAuto flags keep scripted motion and
 * input apart.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using VELNOZO;
using HedgehogTeam.EasyTouch;
using System.Collections.Generic;


/// <summary>
/// Expects subTransform to be assigned, since Update, the drag and zoom paths and LateUpdate read
/// it directly; edge handling runs only when viewport is also set, and screen-to-local conversion
/// uses VELNOZOManager.Instance.UICamera.
/// </summary>
public class VELNOZODragZoomView : MonoBehaviour
{
    /// <summary>
    /// Gates only the input handling in Update, including the edge check; LateUpdate still finishes
    /// any scripted move or zoom while this is false.
    /// </summary>
    public bool enable = true;

    public RectTransform viewport;
    /// <summary>
    /// When true, a touch counts only while its current position lies inside the viewport rectangle
    /// (see CheckTouchVaild).
    /// </summary>
    public bool isOnlyTouchInViewport = false;
    /// <summary>
    /// Cover mode: the child must fill the viewport, so edge checks move its edges outward to close
    /// any gap, and the automatic zoom limit becomes a minimum.
    /// </summary>
    public bool isSubGreaterThanViewport = false;
    /// <summary>
    /// Overlap mode: the child may leave the viewport partly and is only stopped once it would lie
    /// wholly outside one edge.
    /// </summary>
    public bool isCanOverViewport = false;
    /// <summary>
    /// In containment (both flags above false), lets the child be dragged past an edge and eases it
    /// back after release instead of clamping it at once.
    /// </summary>
    public bool isSmoothMove = false;
    /// <summary>
    /// SmoothDamp time for the edge-return easing; scripted moves use their own duration.
    /// </summary>
    public float smoothTime = 0.1f;

    public RectTransform subTransform;
    /// <summary>
    /// When true, a touch counts only if the frontmost UI element hit at the finger's start
    /// position is subTransform or one of its children.
    /// </summary>
    public bool isOnlyTouchSubTransform = false;
    /// <summary>
    /// Lets the edge check overwrite maxZoomMultple (containment) or minZoomMultple (cover) with
    /// the scale at which the child just fits the viewport; when false it only logs an error.
    /// </summary>
    public bool isAutoSetZoomMultple = true;
    public float maxZoomMultple = 5;
    public float minZoomMultple = 0.5f;
    /// <summary>
    /// Pinch sensitivity: a change of d pixels in finger distance changes the scale by d * zoomRate
    /// / 1000, so 20 px at 5 adds 0.1.
    /// </summary>
    public float zoomRate = 5;
    /// <summary>
    /// Multiplies the mouse wheel axis before it reaches ZoomSubObject as a distance, so an axis of
    /// 0.1 becomes 25 and, with zoomRate 5, a scale step of 0.125.
    /// </summary>
    public float mouseZoomRate = 250;


    #region 测试属性
    /// <summary>
    /// 测试参数仅临时使用
    /// </summary>
    public bool testData_isTestAutoMove = false;
    public float testData_pos_x;
    public float testData_pos_y;
    public bool testData_isTestAutoZoom = false;
    public float testData_scale;
    public float testData_duration;
    public bool testData_disableTouch = false;
    /// <summary>
    /// Test hook driven by the testData_ fields; it does nothing outside play mode and otherwise
    /// forwards them to MoveToTargetPos and ZoomToTargetScale.
    /// </summary>
    private void TestAutoMoveAndScale()
    {
        if (!Application.isPlaying)
        {
            return;
        }

        if (testData_isTestAutoMove)
        {
            Vector2 pos = new Vector2(testData_pos_x, testData_pos_y);
            MoveToTargetPos(pos, testData_duration, testData_disableTouch);
        }
        if (testData_isTestAutoZoom)
        {
            ZoomToTargetScale(testData_scale, testData_duration, testData_disableTouch);
        }
    }

    #endregion

    /// <summary>
    /// Source of the touch count and of simulated mouse touches when real touch is off.
    /// </summary>
    private EasyTouchInput input = new EasyTouchInput();
    public float mouseZoomRateWX = -0.005f;
    public bool twoFingerMoveFlag = true;
    private int oldTouchCount = 0;
    bool isTwoFingerTouch = false;

    /// <summary>
    /// Slots for at most two tracked fingers; a slot is nulled once its finger ends or cancels, and
    /// both arrays are recreated when no touch is present.
    /// </summary>
    private Finger[] fingers = new Finger[2];
    /// <summary>
    /// vaildFingers[i] tells whether fingers[i] passed CheckTouchVaild this frame; it is written
    /// only for indices below the current touch count.
    /// </summary>
    private bool[] vaildFingers = new bool[2];
    /// <summary>
    /// Copy of the previous frame's slots, used to match Unity touches back to their existing
    /// Finger objects by fingerId.
    /// </summary>
    Finger[] tmpArray = new Finger[2];
    /// <summary>
    /// Slot index of the finger that owns the single-finger drag, or -1; the other slot cannot drag
    /// the child until the owner lifts.
    /// </summary>
    int dragingFingerIndex = -1;

    /// <summary>
    /// Set by the edge check or MoveToTargetPos, cleared by LateUpdate on arrival or by
    /// CheckSubObjOverViewport before it re-evaluates the edges.
    /// </summary>
    bool isNeedAutoMoveToTarget = false;
    bool isNeedAutoZoomToTarget = false;
    /// <summary>
    /// True for the current frame when a valid finger or the wheel is acting and no scripted motion
    /// has disabled touch; while true LateUpdate pauses all easing.
    /// </summary>
    bool isTouching = false;
    /// <summary>
    /// Target local position for the easing; its z is taken from the child, and it is reset to zero
    /// after each arrival.
    /// </summary>
    Vector3 moveTarget = Vector3.zero;
    /// <summary>
    /// SmoothDamp velocity state per axis; zeroed on arrival so the next easing starts from rest.
    /// </summary>
    float autoMoveSpeed_x;
    float autoMoveSpeed_y;
    float autoZoomSpeed;
    /// <summary>
    /// Smooth times passed in as duration by MoveToTargetPos and ZoomToTargetScale.
    /// </summary>
    private float autoMoveFunSmoothTime;
    private float autoZoomFunSmoothTime;
    /// <summary>
    /// Arrival tolerance in local units; once both axes are within it the position is snapped
    /// exactly onto the target.
    /// </summary>
    float moveEndDeviation = 0.001f;
    private System.Action autoMoveFunCallBack;
    private System.Action autoZoomFunCallBack;
    private System.Action revertFunCallBack;
    /// <summary>
    /// Scale target for the easing; reset to 1 after arrival.
    /// </summary>
    float zoomTarget = 1;
    float zoomEndDeviation = 0.001f;
    /// <summary>
    /// Set by RevertSubPosAndScale; LateUpdate fires revertFunCallBack once both the move and the
    /// zoom have finished.
    /// </summary>
    bool isNeedRevert = false;

    /// <summary>
    /// True between the first drag movement and the frame with no valid touches, so
    /// dragStartCallBack and dragEndCallBack fire once per gesture.
    /// </summary>
    private bool isDraging = false;
    /// <summary>
    /// OverSide easing comes from the edge check and uses smoothTime; Fun easing comes from
    /// MoveToTargetPos, uses its duration and fires its callback.
    /// </summary>
    private AutoMoveType moveType = AutoMoveType.OverSide;
    private enum AutoMoveType
    {
        OverSide,
        Fun
    }

    /// <summary>
    /// While either flag is set, drags, pinches and wheel zoom are ignored and isTouching stays
    /// false; LateUpdate clears each flag when its easing arrives.
    /// </summary>
    private bool disableTouchOnAutoMoveFun = false;
    private bool disableTouchOnAutoZoomFun = false;
    /// <summary>
    /// Position and x scale captured in Start (position replaceable by SetOriginalPos), used as the
    /// target of RevertSubPosAndScale.
    /// </summary>
    private Vector3 originalPos;
    private float originalScale;

    /// <summary>
    /// Drag callbacks receive the positions before and after a step; zoomCallBack also gets the old
    /// and new scale and the raw distance change.
    /// </summary>
    private System.Action<Vector3, Vector3> oneFingerDragCallBack;
    private System.Action<Vector3, Vector3> twoFingerDragCallBack;
    private System.Action<Vector3> dragStartCallBack;
    private System.Action<Vector3> dragEndCallBack;
    private System.Action<Vector3, Vector3, float, float, float> zoomCallBack;

    /// <summary>
    /// 最近一次双指按下的锚点
    /// </summary>
    private Vector2 doubleTouchPos = Vector2.zero;
    /// <summary>
    /// Whether doubleTouchPos already holds the anchor for the current pinch; ZoomSubObject reuses
    /// it instead of recomputing it each frame.
    /// </summary>
    private bool twoFingerTouchHasSavePos = false;

    /// <summary>
    /// Sticky flag set once a start-position raycast hits something outside subTransform; while
    /// set, any touch whose raycast hits something is rejected, and it clears when a raycast hits
    /// nothing or no touch is present.
    /// </summary>
    private bool isTouchNotSubTransform = false;

    private void Start()
    {
        // Stores the child's starting position and x scale for RevertSubPosAndScale; the scale is
        // taken as uniform.
        if (subTransform!=null)
        {
            originalPos = subTransform.localPosition;
            originalScale = subTransform.localScale.x;
        }

    }
    private void OnDestroy()
    {
    }

    private void Update()
    {
        // Touches beyond the second are ignored.
        int touchCount = input.TouchCount();
        if (touchCount > 2)
            touchCount = 2;

        touchCount = touchCount > 2 ? 2 : touchCount;
        // With no touch, fresh arrays drop the old Finger objects and validity marks, so the next
        // press starts as a new finger with its own start position.
        if (touchCount <= 0)
        {
            fingers = new Finger[2];
            vaildFingers = new bool[2];
        }
        UpdateTouches(TouchHelper.useRealTouch, touchCount);

        if (enable)
        {
            // Validity is computed before the loops below because they read vaildFingers.
            int vaildTouchCount = GetVaildTouchCount(touchCount);
            // Recomputed every frame; set below only by a valid finger while no scripted motion
            // disables touch.
            isTouching = false;
            // Any missing or invalid slot ends the pinch, so the next pinch recomputes its anchor.
            if (fingers[0] == null || fingers[1] == null || !vaildFingers[0] || !vaildFingers[1])
            {
                isTwoFingerTouch = false;
                twoFingerTouchHasSavePos = false;
                doubleTouchPos = Vector2.zero;
            }
            // OneFinger runs for each valid slot before TwoFinger, so a pinch that starts this
            // frame does not yet block single-finger drags.
            for (int i = 0; i < 2; i++)
            {
                if (fingers[i] != null && vaildFingers[i])
                {
                    if (!disableTouchOnAutoMoveFun && !disableTouchOnAutoZoomFun)
                    {
                        isTouching = true;
                    }
                    OneFinger(i);
                }
            }
            // Pinch handling needs both slots valid, not just present.
            if (vaildTouchCount == 2)
            {
                TwoFinger();
            }
            // No valid touch: close an open drag with dragEndCallBack, or, if none was open, try
            // the mouse wheel; the wheel is thus ignored on the frame a drag ends.
            if (vaildTouchCount == 0)
            {
                // Clearing the anchor here makes each wheel step recompute its zoom anchor from
                // the current mouse position.
                twoFingerTouchHasSavePos = false;
                doubleTouchPos = Vector2.zero;
                if (isDraging)
                {
                    isDraging = false;
                    dragEndCallBack?.Invoke(subTransform.localPosition);
                }
                else
                {
                    HandleZoomSubObject(Input.mousePosition.x, Input.mousePosition.y, Input.GetAxis("Mouse ScrollWheel"));
                }
            }
            // Runs after input has moved or scaled the child, so edge correction applies to this
            // frame's result.
            CheckSubObjOverViewport();
            oldTouchCount = vaildTouchCount;
        }
    }

    /// <summary>
    /// Wheel zoom around the mouse position: x and y in screen pixels, swVal the wheel axis. A
    /// non-zero value marks the frame as touching, so LateUpdate pauses easing, and the one-frame
    /// zoom is wrapped in a drag start and end callback pair.
    /// </summary>
    private void HandleZoomSubObject(float x, float y, float swVal)
    {
        if (!disableTouchOnAutoMoveFun && !disableTouchOnAutoZoomFun)
        {
            if (Math.Abs(swVal) > 0)
            {
                isTouching = true;
                dragStartCallBack?.Invoke(subTransform.localPosition);
                float detla = swVal * mouseZoomRate;
                Vector2 pos = new Vector2(x, y);
                ZoomSubObject(detla, pos);
                dragEndCallBack?.Invoke(subTransform.localPosition);
            }
        }
    }

    /// <summary>
    /// Advances scripted and edge-return easing after Update, pausing both while isTouching. allEnd
    /// decides when a pending revert is complete: each branch leaves it true only if its easing
    /// arrived this frame or is idle while a revert is pending. Example: a revert's move arrives on
    /// frame 10 and its zoom on frame 12; frame 10 ends false because the zoom still runs, and on
    /// frame 12 the idle move keeps it true and the zoom arrives, so revertFunCallBack fires then.
    /// </summary>
    private void LateUpdate()
    {
        bool allEnd = true;
        if (isNeedAutoMoveToTarget && !isTouching)
        {
            float tempTime = 0;
            // Edge returns use the inspector smoothTime; scripted moves use the duration given to
            // MoveToTargetPos.
            if (moveType == AutoMoveType.OverSide)
            {
                tempTime = smoothTime;

            }
            else if (moveType == AutoMoveType.Fun)
            {
                tempTime = autoMoveFunSmoothTime;
            }
            // Each axis keeps its own velocity, so x and y settle independently.
            float posX = Mathf.SmoothDamp(subTransform.localPosition.x, moveTarget.x, ref autoMoveSpeed_x, tempTime);
            float posY = Mathf.SmoothDamp(subTransform.localPosition.y, moveTarget.y, ref autoMoveSpeed_y, tempTime);
            subTransform.localPosition = new Vector3(posX, posY, subTransform.localPosition.z);

            float targetDis_x = Mathf.Abs(subTransform.localPosition.x - moveTarget.x);
            float targetDis_y = Mathf.Abs(subTransform.localPosition.y - moveTarget.y);

            // Snap onto the exact target once within tolerance so SmoothDamp's slow tail does not
            // run on.
            if (targetDis_x < moveEndDeviation && targetDis_y < moveEndDeviation)
            {
                isNeedAutoMoveToTarget = false;
                subTransform.localPosition = new Vector3(moveTarget.x, moveTarget.y, subTransform.localPosition.z);
                moveTarget = Vector3.zero;
                autoMoveSpeed_x = 0;
                autoMoveSpeed_y = 0;
                // Only scripted moves carry a callback; it is cleared after it runs, so it fires
                // once.
                if (moveType == AutoMoveType.Fun && autoMoveFunCallBack != null)
                {
                    autoMoveFunCallBack();
                    autoMoveFunCallBack = null;
                }
                disableTouchOnAutoMoveFun = false;
            }
            else
            {
                allEnd = false;
            }
        }
        else
        {
            if (!isNeedRevert)
            {
                allEnd = false;
            }
        }

        if (isNeedAutoZoomToTarget && !isTouching)
        {
            // Scale is driven from the x component and written to all three axes, keeping the
            // child uniformly scaled.
            float scale = Mathf.SmoothDamp(subTransform.localScale.x, zoomTarget, ref autoZoomSpeed, autoZoomFunSmoothTime);
            subTransform.localScale = new Vector3(scale, scale, scale);

            if (Mathf.Abs(subTransform.localScale.x - zoomTarget) < zoomEndDeviation)
            {
                isNeedAutoZoomToTarget = false;
                subTransform.localScale = new Vector3(zoomTarget, zoomTarget, zoomTarget);
                zoomTarget = 1;
                autoZoomSpeed = 0;
                if (autoZoomFunCallBack != null)
                {
                    autoZoomFunCallBack();
                    autoZoomFunCallBack = null;
                }
                disableTouchOnAutoZoomFun = false;
            }
            else
            {
                allEnd = false;
            }
        }
        else
        {
            if (!isNeedRevert)
            {
                allEnd = false;
            }
        }
        // Fires the revert callback once, in the first frame both easings are done.
        if (isNeedRevert && allEnd)
        {
            isNeedRevert = false;
            if (revertFunCallBack != null)
            {
                revertFunCallBack();
                revertFunCallBack = null;
            }
        }
    }

    /// <summary>
    /// Updates the touches.
    /// </summary>
    void UpdateTouches(bool realTouch, int touchCount)
    {
        // Store the previous Finger datas
        fingers.CopyTo(tmpArray, 0);

        // Real touches: the slots are rebuilt from Input.GetTouch, reusing a Finger whose
        // fingerIndex matches the touch's fingerId so gesture state and last position carry over;
        // slot order follows Input.GetTouch, so a finger may change slot when another lifts.
        if (realTouch)
        {
            // Add touch if exist in real, it will be track with the finger index 
            ResetTouches();

            for (int i = 0; i < touchCount; i++)
            {
                Touch touch = UnityEngine.Input.GetTouch(i);

                // Find the corresponding Finger
                for (int k = 0; k < 2 && fingers[i] == null; k++)
                {
                    if (tmpArray[k] != null)
                    {
                        if (tmpArray[k].fingerIndex == touch.fingerId)
                        {
                            fingers[i] = tmpArray[k];
                        }
                    }
                }

                // It's a new finger == new touch
                if (fingers[i] == null)
                {
                    // An unmatched touch is treated as just begun, whatever phase Unity reports,
                    // with its start position recorded for the raycast in CheckTouchVaild.
                    fingers[i] = new Finger();
                    fingers[i].fingerIndex = touch.fingerId;
                    fingers[i].gesture = EasyTouch.GestureType.None;
                    fingers[i].phase = TouchPhase.Began;
                    fingers[i].startPosition = touch.position;
                }
                else
                {
                    fingers[i].phase = touch.phase;
                }

                // Common datas for real or simulation touch
                if (fingers[i].phase != TouchPhase.Began)
                    fingers[i].deltaPosition = touch.position - fingers[i].position;
                else
                    fingers[i].deltaPosition = Vector2.zero;

                // Position is overwritten only after the delta above was taken against the
                // previous frame's value; previous (100,200) and touch (110,195) give delta
                // (10,-5).
                fingers[i].position = touch.position;
                fingers[i].tapCount = touch.tapCount;
                fingers[i].deltaTime = touch.deltaTime;

                fingers[i].touchCount = touchCount;

                // Specifics datas if Touch is use
                fingers[i].altitudeAngle = touch.altitudeAngle;
                fingers[i].azimuthAngle = touch.azimuthAngle;
                fingers[i].maximumPossiblePressure = touch.maximumPossiblePressure;
                fingers[i].pressure = touch.pressure;
                fingers[i].radius = touch.radius;
                fingers[i].radiusVariance = touch.radiusVariance;
                fingers[i].touchType = touch.type;
            }
        }
        else
        {
            // Simulated touches: GetMouseTouch updates or creates the Finger in each slot;
            // startPosition is set only when the slot was empty, so it keeps the press point for
            // the whole gesture.
            for (int i = 0; i < touchCount; i++)
            {
                bool newFinger = (fingers[i] == null);
                fingers[i] = input.GetMouseTouch(i, fingers[i]);
                fingers[i].touchCount = touchCount;
                if (newFinger)
                {
                    fingers[i].startPosition = fingers[i].position;
                }
            }
        }
    }

    /// <summary>
    /// Empties both slots before real touches are matched again.
    /// </summary>
    void ResetTouches()
    {
        for (int i = 0; i < 2; i++)
        {
            fingers[i] = null;
        }
    }

    /// <summary>
    /// Single-finger drag for slot fingerIndex: moves the child by the finger's frame delta, one
    /// local unit per screen pixel, with no canvas or parent scale conversion. A finger goes from
    /// gesture None to Acquisition on first sight and to Cancel when it ends; only Acquisition
    /// fingers in the Moved phase drag, and only while isTwoFingerTouch is false, the drag slot is
    /// free or theirs, and no scripted motion disables touch. An ended finger frees its slot and
    /// the drag lock.
    /// </summary>
    private void OneFinger(int fingerIndex)
    {
        #region 操作子物体单指拖动
        if (fingers[fingerIndex].gesture == EasyTouch.GestureType.None)
        {
            fingers[fingerIndex].gesture = EasyTouch.GestureType.Acquisition;
        }

        if (fingers[fingerIndex].phase == TouchPhase.Canceled || fingers[fingerIndex].phase == TouchPhase.Ended)
        {
            fingers[fingerIndex].gesture = EasyTouch.GestureType.Cancel;
        }


        if (fingers[fingerIndex].phase != TouchPhase.Ended && fingers[fingerIndex].phase != TouchPhase.Canceled)
        {
            if (fingers[fingerIndex].gesture == EasyTouch.GestureType.Acquisition && fingers[fingerIndex].phase == TouchPhase.Moved && !isTwoFingerTouch &&
                (dragingFingerIndex == -1 || dragingFingerIndex == fingerIndex) && !disableTouchOnAutoMoveFun && !disableTouchOnAutoZoomFun)
            {
                // Claim the drag for this finger so the other slot cannot drag at the same time.
                dragingFingerIndex = fingerIndex;

                float posx = subTransform.localPosition.x + fingers[fingerIndex].deltaPosition.x;
                float posy = subTransform.localPosition.y + fingers[fingerIndex].deltaPosition.y;
                var oldPos = subTransform.localPosition;
                subTransform.localPosition = new Vector3(posx, posy, subTransform.localPosition.z);
                oneFingerDragCallBack?.Invoke(oldPos, subTransform.localPosition);

                // The start callback fires once per gesture; the end fires from Update when no
                // valid touch remains.
                if (!isDraging)
                {
                    isDraging = true;
                    dragStartCallBack?.Invoke(subTransform.localPosition);
                }
            }
        }
        else
        {
            // Releasing the slot here lets the next touch in it be matched or created fresh.
            if (fingers[fingerIndex].gesture == EasyTouch.GestureType.Cancel)
            {
                if (dragingFingerIndex == fingerIndex)
                {
                    dragingFingerIndex = -1;
                }
                fingers[fingerIndex] = null;
            }
        }

        #endregion
    }

    /// <summary>
    /// 缩放子物体
    /// </summary>
    private void TwoFinger()
    {
        // Pinch handling needs both fingers present and valid; otherwise the pinch state and
        // cached anchor are cleared so the next pinch starts fresh.
        if (fingers[0] == null || fingers[1] == null || !vaildFingers[0] || !vaildFingers[1])
        {
            isTwoFingerTouch = false;
            twoFingerTouchHasSavePos = false;
            doubleTouchPos = Vector2.zero;
            return;
        }
        // Scripted motion with disableTouch blocks pinches but keeps the pinch state.
        if (disableTouchOnAutoMoveFun || disableTouchOnAutoZoomFun)
        {
            return;
        }
        if (fingers[0].phase != TouchPhase.Ended && fingers[0].phase != TouchPhase.Canceled &&
            fingers[1].phase != TouchPhase.Ended && fingers[1].phase != TouchPhase.Canceled)
        {
            // Pans by the change of the two fingers' midpoint and zooms by the change of their
            // distance; the old values use the current positions and the now values add each
            // finger's frame delta on top. Example: fingers at (100,0) and (300,0) with deltas
            // (-10,0) and (10,0) give midpoint (200,0) both times, so no pan, and distances 200
            // and 220, so ZoomSubObject gets 20, a scale step of 0.1 at zoomRate 5.
            if (fingers[0].gesture == EasyTouch.GestureType.Acquisition && fingers[1].gesture == EasyTouch.GestureType.Acquisition &&
                (fingers[0].phase == TouchPhase.Moved || fingers[1].phase == TouchPhase.Moved))
            {
                // Marks the pinch so OneFinger stops single-finger drags from the next frame.
                isTwoFingerTouch = true;
                Vector2 oldMiddlePos = new Vector2((fingers[0].position.x + fingers[1].position.x) / 2,
                    (fingers[0].position.y + fingers[1].position.y) / 2);
                float oldDistance = Mathf.Abs(Vector2.Distance(fingers[0].position, fingers[1].position));

                float nowMiddlePos_x = (fingers[0].position.x + fingers[0].deltaPosition.x + (fingers[1].position.x + fingers[1].deltaPosition.x)) / 2;
                float nowMiddlePos_y = (fingers[0].position.y + fingers[0].deltaPosition.y + (fingers[1].position.y + fingers[1].deltaPosition.y)) / 2;
                float nowDistance = Mathf.Abs(Vector2.Distance(fingers[0].position + fingers[0].deltaPosition, fingers[1].position + fingers[1].deltaPosition));

                Vector2 nowMiddlePos = new Vector2(nowMiddlePos_x, nowMiddlePos_y);
                Vector2 detlaMove = Vector2.zero;

                var oldPos = subTransform.localPosition;
                var oldScale = subTransform.localScale;

                if (oldMiddlePos != nowMiddlePos)
                {
                    detlaMove = nowMiddlePos - oldMiddlePos;

                    float posx = subTransform.localPosition.x + detlaMove.x;
                    float posy = subTransform.localPosition.y + detlaMove.y;

                    // With twoFingerMoveFlag false the child does not pan, yet
                    // twoFingerDragCallBack still runs, with equal old and new positions.
                    if (twoFingerMoveFlag)
                    {
                        subTransform.localPosition = new Vector3(posx, posy, subTransform.localPosition.z);
                    }
                    twoFingerDragCallBack?.Invoke(oldPos, subTransform.localPosition);

                    if (!isDraging)
                    {
                        isDraging = true;
                        dragStartCallBack?.Invoke(subTransform.localPosition);
                    }
                }

                float detla = nowDistance - oldDistance;
                if (Mathf.Abs(detla) > 0)
                {
                    // The anchor passed is the current midpoint; ZoomSubObject converts it only
                    // once per pinch.
                    ZoomSubObject(detla, oldMiddlePos);
                }
            }
        }
        else
        {
            isTwoFingerTouch = false;
        }
    }

    /// <summary>
    /// Changes the uniform scale by deltaDistance * zoomRate / 1000, clamped to [minZoomMultple,
    /// maxZoomMultple], and shifts the child so the anchor point stays where it was. The anchor is
    /// in subTransform's local space, which its scale does not change, so moving by -anchor *
    /// scaleChange cancels the anchor's displacement. Example: anchor (100,50) and scale 1 to 1.1
    /// move the position by (-10,-5); along x the anchor then sits at position - 10 + 100 * 1.1,
    /// the same as position + 100 * 1 before.
    /// </summary>
    private void ZoomSubObject(float deltaDistance, Vector2 oldMiddlePos)
    {
        var oldPos = subTransform.localPosition;
        var oldScale = subTransform.localScale.x;

        float zoomDetla = deltaDistance * zoomRate / 1000;


        float scaleVal = subTransform.localScale.x + zoomDetla;  //新的拖拽比率
        // A step past a limit is cut to reach exactly the limit, so zoomDetla stays consistent
        // with the position shift below.
        if (scaleVal > maxZoomMultple)
        {
            scaleVal = maxZoomMultple;
            zoomDetla = scaleVal - subTransform.localScale.x;
        }
        else if (scaleVal < minZoomMultple)
        {
            scaleVal = minZoomMultple;
            zoomDetla = scaleVal - subTransform.localScale.x;
        }
        // No shift when the scale did not change, for example when already at a limit.
        if (oldScale != scaleVal && scaleVal <= maxZoomMultple && scaleVal >= minZoomMultple)
        {
            Vector2 localPos;
            // The anchor is computed once per pinch and reused, so it stays fixed in the child's
            // content while the child moves and scales under the fingers.
            if (twoFingerTouchHasSavePos)
            {
                localPos = doubleTouchPos;
            }
            else
            {
                RectTransformUtility.ScreenPointToLocalPointInRectangle(subTransform, oldMiddlePos, VELNOZOManager.Instance.UICamera, out localPos);
                doubleTouchPos = localPos;
                twoFingerTouchHasSavePos = true;
            }
            float xDetla = localPos.x * -zoomDetla;
            float yDetla = localPos.y * -zoomDetla;
            float posx = subTransform.localPosition.x + xDetla;
            float posy = subTransform.localPosition.y + yDetla;

            subTransform.localPosition = new Vector3(posx, posy, subTransform.localPosition.z);
        }
        // Scale is written even when unchanged, and zoomCallBack fires on every call.
        subTransform.localScale = new Vector3(scaleVal, scaleVal, scaleVal);
        zoomCallBack?.Invoke(oldPos, subTransform.localPosition, oldScale, scaleVal, deltaDistance);
    }
    /// <summary>
    /// 检测触碰是否在指定物体上
    /// </summary>
    /// <param name="touchPos"></param>
    /// <param name="startTouchPos"></param>
    /// <returns></returns>
    private bool CheckTouchVaild(Vector2 touchPos, Vector2 startTouchPos)
    {
        // Two optional filters. With isOnlyTouchSubTransform the frontmost UI raycast hit at the
        // start position must be subTransform or a descendant, and a miss also rejects the touch.
        // With isOnlyTouchInViewport the current position must lie in the viewport, whose local
        // bounds run from -width * pivot.x to width * (1 - pivot.x), e.g. -400 to 400 for width
        // 800 and pivot 0.5.
        bool isTouchVaild = true;
        if (isOnlyTouchSubTransform)
        {
            List<RaycastResult> results = new List<RaycastResult>();
            var eventSystem = EventSystem.current;
            PointerEventData pointerData = new PointerEventData(eventSystem);
            pointerData.position = startTouchPos;
            pointerData.button = PointerEventData.InputButton.Left;
            pointerData.delta = Vector2.zero;
            // EventSystem.RaycastAll sorts its results, so results[0] is the frontmost hit.
            eventSystem.RaycastAll(pointerData, results);
            if (results.Count > 0)
            {
                if (isTouchNotSubTransform)
                {
                    return false;
                }
                Transform trans = results[0].gameObject.transform;
                if (trans != subTransform && !trans.IsChildOf(subTransform))
                {
                    isTouchNotSubTransform = true;
                    return false;
                }
            }
            else
            {
                if (isTouchNotSubTransform)
                {
                    isTouchNotSubTransform = false;
                }
                return false;
            }
        }
        if (viewport != null && isOnlyTouchInViewport)
        {
            Vector2 vec;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewport, touchPos, VELNOZOManager.Instance.UICamera, out vec);
            if (vec.x > viewport.rect.width * (1f - viewport.pivot.x) || vec.x < -(viewport.rect.width * viewport.pivot.x))
            {
                return false;
            }
            if (vec.y > viewport.rect.height * (1f - viewport.pivot.y) || vec.y < -(viewport.rect.height * viewport.pivot.y))
            {
                return false;
            }
        }
        return isTouchVaild;
    }

    /// <summary>
    /// Marks each current slot valid or not and returns how many passed; it expects
    /// fingers[0..touchCount-1] to be filled by UpdateTouches, which Update calls first.
    /// </summary>
    private int GetVaildTouchCount(int touchCount)
    {
        // Clearing the sticky off-child flag once no touch remains ends its effect with the
        // gesture.
        if (touchCount<=0 && isTouchNotSubTransform)
        {
            isTouchNotSubTransform = false;
        }
        int count = 0;
        for (int i = 0; i < touchCount; i++)
        {
            if (count > 2)
            {
                break;
            }
            Vector2 touchPos = Vector2.zero;
            Vector2 startTouchPos = Vector2.zero;
            Finger finger = fingers[i];
            touchPos = finger.position;
            startTouchPos = finger.startPosition;
            if (CheckTouchVaild(touchPos, startTouchPos))
            {
                count++;
                vaildFingers[i] = true;
            }
            else
            {
                vaildFingers[i] = false;
            }
        }
        return count;
    }

    /// <summary>
    /// Applies the edge rules after input. While no touch is active, a scripted move or zoom is
    /// left alone; otherwise any pending easing is dropped and re-armed below only if an edge is
    /// still crossed. Negative distances mean a violated side; when both sides of an axis are
    /// negative, moving cannot fix it, so the scale is set to the fit scale instead. Without smooth
    /// move the position is corrected at once; with it the correction becomes moveTarget.
    /// </summary>
    private void CheckSubObjOverViewport()
    {
        if (viewport == null)
        {
            return;
        }
        if (!isTouching)
        {
            if ((isNeedAutoMoveToTarget && moveType== AutoMoveType.Fun) ||isNeedAutoZoomToTarget)
            {
                return;
            }
        }
        isNeedAutoMoveToTarget = false;
        GetSubAndSideCheckPoint(subTransform.localPosition, out Vector2 subCheckPoint_leftBottom, out Vector2 subCheckPoint_rightTop, out Vector2 sideCheckPoint_leftBottom, out Vector2 sideCheckPoint_rightTop);

        // closeDis uses the rule for the active mode: overlap or cover when those flags are set,
        // containment otherwise.
        float[] closeDis = GetSideDistanceByCheckPoint(isCanOverViewport || isSubGreaterThanViewport, subCheckPoint_leftBottom, subCheckPoint_rightTop,
            sideCheckPoint_leftBottom, sideCheckPoint_rightTop);

        float[] closeDis2 = new float[4] { 0, 0, 0, 0 };
        // In smooth containment, closeDis2 uses the overlap rule, which turns negative only when
        // the child has left the viewport entirely; that case is corrected at once, so the child
        // stays at least touching while the containment correction eases in.
        if (!isCanOverViewport && !isSubGreaterThanViewport && isSmoothMove)
        {
            closeDis2 = GetSideDistanceByCheckPoint(isSmoothMove, subCheckPoint_leftBottom, subCheckPoint_rightTop,
            sideCheckPoint_leftBottom, sideCheckPoint_rightTop);
        }
        float left_close = closeDis[0];
        float right_close = closeDis[1];
        float up_close = closeDis[2];
        float bottom_close = closeDis[3];

        float left_close2 = closeDis2[0];
        float right_close2 = closeDis2[1];
        float up_close2 = closeDis2[2];
        float bottom_close2 = closeDis2[3];

        if (isSmoothMove && !isCanOverViewport && !isSubGreaterThanViewport)
        {
            // Starting from the current position keeps any axis that needs no correction in place.
            moveTarget = subTransform.localPosition;
        }

        #region x方向处理
        if (left_close < 0 && right_close < 0)
        {
            float xScale = subTransform.localScale.x;
            var subRectWidth = subTransform.rect.width * xScale;
            // Scale at which the child's width equals the viewport's: viewport width / (rect width
            // * scale) * scale reduces to viewport width / rect width, e.g. 800 / 1000 = 0.8.
            float tmpMinZoomMultpleX = viewport.rect.width / subRectWidth * xScale;
            // In containment this becomes the largest allowed scale, in cover mode the smallest;
            // either way the scale is applied.
            if (!isSubGreaterThanViewport)
            {
                if (isAutoSetZoomMultple)
                {
                    maxZoomMultple = tmpMinZoomMultpleX;
                }
                else
                {
                    Debug.LogError("子物体当前宽度大于边框宽度，无法正常显示 可选解决方案：\n1. 修改边框宽度\n2. 勾选自动设置缩放倍数限制\n3. 修改子物体最大缩放\n4. 勾选子物体大于边框\n5. 允许越框");
                }
            }
            else
            {
                if (isAutoSetZoomMultple)
                {
                    minZoomMultple = tmpMinZoomMultpleX;
                }
                else
                {
                    Debug.LogError("子物体当前宽度小于边框宽度，无法正常显示 可选解决方案：\n1. 修改边框宽度\n2. 勾选自动设置缩放倍数限制\n3. 修改子物体最小缩放\n4. 取消勾选子物体大于边框");
                }
            }

            subTransform.localScale = new Vector3(tmpMinZoomMultpleX, tmpMinZoomMultpleX, tmpMinZoomMultpleX);
        }
        else if (left_close < 0)
        {

            if (isSmoothMove && !isCanOverViewport && !isSubGreaterThanViewport)
            {
                // left_close is negative, so subtracting it moves the target right by the
                // overhang; a left edge 30 units past the viewport's gives left_close -30 and a
                // target 30 to the right.
                moveTarget.x = subTransform.localPosition.x - left_close;
                isNeedAutoMoveToTarget = true;
                if (left_close2 < 0)
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x - left_close2, subTransform.localPosition.y, subTransform.localPosition.z);
                }
            }
            else
            {
                if (!isSubGreaterThanViewport)
                {
                    // Containment or overlap: move right by the overhang. Cover: left_close is the
                    // gap on the left, and adding it moves the child left to close it.
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x - left_close, subTransform.localPosition.y, subTransform.localPosition.z);
                }
                else
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x + left_close, subTransform.localPosition.y, subTransform.localPosition.z);
                }
            }
        }
        else if (right_close < 0)
        {
            if (isSmoothMove && !isCanOverViewport && !isSubGreaterThanViewport)
            {
                // Mirror of the left case: adding the negative right_close moves the target left.
                moveTarget.x = subTransform.localPosition.x + right_close;
                isNeedAutoMoveToTarget = true;
                if (right_close2 < 0)
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x + right_close2, subTransform.localPosition.y, subTransform.localPosition.z);
                }
            }
            else
            {
                if (!isSubGreaterThanViewport)
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x + right_close, subTransform.localPosition.y, subTransform.localPosition.z);
                }
                else
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x - right_close, subTransform.localPosition.y, subTransform.localPosition.z);
                }
            }
        }
        #endregion

        #region y方向处理
        if (up_close < 0 && bottom_close < 0)
        {
            float xScale = subTransform.localScale.x;
            var subRectHeight = subTransform.rect.height * xScale;
            // Same fit computation for height, using the x scale as the uniform scale.
            float tmpMinZoomMultpleY = viewport.rect.height / subRectHeight * xScale;
            if (!isSubGreaterThanViewport)
            {
                if (isAutoSetZoomMultple)
                {
                    maxZoomMultple = tmpMinZoomMultpleY;
                }
                else
                {
                    Debug.LogError("子物体当前高度大于边框高度，无法正常显示 可选解决方案：\n1. 修改边框高度\n2. 勾选自动设置缩放倍数限制\n3. 修改子物体最大缩放\n4. 勾选子物体大于边框\n5. 允许越框");
                }
            }
            else
            {
                if (isAutoSetZoomMultple)
                {
                    minZoomMultple = tmpMinZoomMultpleY;
                }
                else
                {
                    Debug.LogError("子物体当前高度小于边框高度，无法正常显示 可选解决方案：\n1. 修改边框高度\n2. 勾选自动设置缩放倍数限制\n3. 修改子物体最小缩放\n4. 取消勾选子物体大于边框");
                }
            }

            subTransform.localScale = new Vector3(tmpMinZoomMultpleY, tmpMinZoomMultpleY, tmpMinZoomMultpleY);
        }
        else if (up_close < 0)
        {
            if (isSmoothMove && !isCanOverViewport && !isSubGreaterThanViewport)
            {
                // up_close is negative when the child pokes above the top, so adding it moves the
                // target down.
                moveTarget.y = subTransform.localPosition.y + up_close;
                isNeedAutoMoveToTarget = true;
                if (up_close2 < 0)
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x, subTransform.localPosition.y + up_close2, subTransform.localPosition.z);
                }
            }
            else
            {
                if (!isSubGreaterThanViewport)
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x, subTransform.localPosition.y + up_close, subTransform.localPosition.z);
                }
                else
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x, subTransform.localPosition.y - up_close, subTransform.localPosition.z);
                }
            }
        }
        else if (bottom_close < 0)
        {
            if (isSmoothMove && !isCanOverViewport && !isSubGreaterThanViewport)
            {
                // Subtracting the negative bottom_close moves the target up.
                moveTarget.y = subTransform.localPosition.y - bottom_close;
                isNeedAutoMoveToTarget = true;

                if (bottom_close2 < 0)
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x, subTransform.localPosition.y - bottom_close2, subTransform.localPosition.z);
                }
            }
            else
            {
                if (!isSubGreaterThanViewport)
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x, subTransform.localPosition.y - bottom_close, subTransform.localPosition.z);
                }
                else
                {
                    subTransform.localPosition = new Vector3(subTransform.localPosition.x, subTransform.localPosition.y + bottom_close, subTransform.localPosition.z);
                }
            }
        }
        #endregion

        // An easing armed here is an edge return, so it uses smoothTime and has no callback.
        if (isNeedAutoMoveToTarget)
        {
            moveType = AutoMoveType.OverSide;
        }

    }
    /// <summary>
    /// 检查指定位置是否越框
    /// </summary>
    /// <param name="checkPos">子物体需要去到的位置</param>
    /// <param name="truePos">实际能到的位置</param>
    /// <returns></returns>
    private bool CheckPosIsOverSide(Vector2 checkPos, out Vector2 truePos)
    {
        // Applies the non-smooth edge corrections to a proposed position instead of the current
        // one and reports whether either axis changed; an axis that cannot be satisfied keeps the
        // child's current coordinate. Example in containment: a proposed x whose left edge lies 50
        // units left of the viewport's gives left_close -50, so truePos.x is checkPos.x + 50.
        truePos = checkPos;
        // Without a viewport every position is accepted as given.
        if (viewport == null)
        {
            return false;
        }
        bool xCorrected = false;
        bool yCorrected = false;
        GetSubAndSideCheckPoint(checkPos, out Vector2 subCheckPoint_leftBottom, out Vector2 subCheckPoint_rightTop, out Vector2 sideCheckPoint_leftBottom, out Vector2 sideCheckPoint_rightTop);
        float[] closeDis = GetSideDistanceByCheckPoint(isCanOverViewport || isSubGreaterThanViewport, subCheckPoint_leftBottom, subCheckPoint_rightTop,
            sideCheckPoint_leftBottom, sideCheckPoint_rightTop);

        float left_close = closeDis[0];
        float right_close = closeDis[1];
        float up_close = closeDis[2];
        float bottom_close = closeDis[3];

        #region x方向处理
        if (left_close < 0 && right_close < 0)
        {
            truePos.x = subTransform.localPosition.x;
            xCorrected = true;
        }
        else if (left_close < 0)
        {
            if (!isSubGreaterThanViewport)
            {
                truePos.x = checkPos.x - left_close;
            }
            else
            {
                truePos.x = checkPos.x + left_close;
            }
            xCorrected = true;
        }
        else if (right_close < 0)
        {
            if (!isSubGreaterThanViewport)
            {
                truePos.x = checkPos.x + right_close;
            }
            else
            {
                truePos.x = checkPos.x - right_close;
            }
            xCorrected = true;
        }
        #endregion

        #region y方向处理
        if (up_close < 0 && bottom_close < 0)
        {
            truePos.y = subTransform.localPosition.y;
            yCorrected = true;
        }
        else if (up_close < 0)
        {
            if (!isSubGreaterThanViewport)
            {
                truePos.y = checkPos.y + up_close;
            }
            else
            {
                truePos.y = checkPos.y - up_close;
            }
            yCorrected = true;
        }
        else if (bottom_close < 0)
        {

            if (!isSubGreaterThanViewport)
            {
                truePos.y = checkPos.y - bottom_close;
            }
            else
            {
                truePos.y = checkPos.y + bottom_close;
            }
            yCorrected = true;
        }
        #endregion
        return xCorrected | yCorrected;
    }

    /// <summary>
    /// 检测指定缩放是否超过极限
    /// </summary>
    /// <param name="checkScale"></param>
    /// <param name="trueScale"></param>
    /// <returns></returns>
    private bool CheckScaleIsOverLimit(float checkScale, out float trueScale)
    {
        // Clamps a scale to the zoom limits and, when a viewport exists, to the fit scale of the
        // mode. Containment caps at the smaller of the viewport/child width and height ratios,
        // cover raises to the larger. Example: viewport 800x600 at scale 1 and child 1000x500 give
        // 0.8 and 1.2, so containment caps at min(0.8, maxZoomMultple) and cover raises to 1.2.
        // The viewport size here includes its own localScale.
        trueScale = checkScale;
        bool isLimit = false;
        if (checkScale > maxZoomMultple)
        {
            trueScale = maxZoomMultple;
            isLimit = true;
        }
        else if (checkScale < minZoomMultple)
        {
            trueScale = minZoomMultple;
            isLimit = true;
        }
        if (viewport != null)
        {
            // The fit rule is skipped only in overlap mode (isCanOverViewport set,
            // isSubGreaterThanViewport not).
            if (isSubGreaterThanViewport || !isCanOverViewport)
            {
                float viewportRect_w = viewport.rect.width * viewport.localScale.x;
                float viewportRect_h = viewport.rect.height * viewport.localScale.y;
                if (!isSubGreaterThanViewport)
                {
                    float sub_w = viewportRect_w / subTransform.rect.width;
                    float sub_h = viewportRect_h / subTransform.rect.height;
                    float limit = sub_w > sub_h ? sub_h : sub_w;
                    if (checkScale > limit)
                    {
                        trueScale = maxZoomMultple > limit ? limit : maxZoomMultple;
                        isLimit = true;
                    }
                }
                else
                {
                    float sub_w = viewportRect_w / subTransform.rect.width;
                    float sub_h = viewportRect_h / subTransform.rect.height;
                    float limit = sub_w < sub_h ? sub_h : sub_w;
                    if (checkScale < limit)
                    {
                        trueScale = minZoomMultple < limit ? limit : limit;
                        isLimit = true;
                    }

                }
            }
        }
        return isLimit;
    }

    #region 碰撞位置处理
    /// <summary>
    /// 通过子物体位置 得到 子物体碰撞点 和 父视图碰撞点
    /// </summary>
    private void GetSubAndSideCheckPoint(Vector3 subLocalPos, out Vector2 subCheckPoint_leftBottom, out Vector2 subCheckPoint_rightTop,
        out Vector2 sideCheckPoint_leftBottom, out Vector2 sideCheckPoint_rightTop)
    {
        // Builds the child's and the viewport's bounding boxes in the viewport's local space from
        // size, pivot and the child's x scale. Example: child width 1000, pivot 0.5, scale 2 and
        // position x 100 give x from -900 to 1100; a viewport of width 800 and pivot 0.5 spans
        // -400 to 400.
        float xScale = subTransform.localScale.x;
        Vector3 subPos;
        // A direct child's local position is already in viewport space.
        if (subTransform.parent == viewport)
        {
            subPos = subLocalPos;
        }
        else
        {
            // Otherwise the vector passes through the child's and the viewport's rotations only,
            // since TransformDirection and InverseTransformDirection ignore position and scale.
            subPos = viewport.InverseTransformDirection(subTransform.TransformDirection(subLocalPos));

        }

        float subX = subPos.x - subTransform.rect.width * subTransform.pivot.x * xScale;
        float subrightX = subPos.x + subTransform.rect.width * (1 - subTransform.pivot.x) * xScale;
        float subTopY = subPos.y + subTransform.rect.height * (1 - subTransform.pivot.y) * xScale;
        float subBottomY = subPos.y - subTransform.rect.height * subTransform.pivot.y * xScale;

        subCheckPoint_leftBottom = new Vector2(subX, subBottomY);
        subCheckPoint_rightTop = new Vector2(subrightX, subTopY);

        float sideX = -viewport.rect.width * viewport.pivot.x;
        float sidrightX = viewport.rect.width * (1 - viewport.pivot.x);
        float sideTopY = viewport.rect.height * (1 - viewport.pivot.y);
        float sideBottomY = -viewport.rect.height * viewport.pivot.y;

        sideCheckPoint_leftBottom = new Vector2(sideX, sideBottomY);
        sideCheckPoint_rightTop = new Vector2(sidrightX, sideTopY);
    }

    /// <summary>
    /// 通过子物体包围盒 和 父视图包围盒 拿到检测值
    /// </summary>
    /// <param name="subCheckPoint_leftBottom"></param>
    /// <param name="subCheckPoint_rightTop"></param>
    /// <param name="sideCheckPoint_leftBottom"></param>
    /// <param name="sideCheckPoint_rightTop"></param>
    /// <returns></returns>
    private float[] GetSideDistanceByCheckPoint(bool isCanOverSide, Vector2 subCheckPoint_leftBottom, Vector2 subCheckPoint_rightTop,
        Vector2 sideCheckPoint_leftBottom, Vector2 sideCheckPoint_rightTop)
    {
        // Returns {left, right, up, bottom}, where a negative entry marks a violated side.
        // Containment: how far each child edge sits inside the matching viewport edge. Cover: how
        // far each child edge reaches beyond the viewport edge, negative where a gap shows.
        // Overlap: distance from the child's far edge to the viewport edge, negative only when the
        // child lies wholly outside that side.
        float left_close = 0;
        float right_close = 0;
        float up_close = 0;
        float bottom_close = 0;
        if (isCanOverSide)
        {
            if (isSubGreaterThanViewport)
            {
                left_close = sideCheckPoint_leftBottom.x - subCheckPoint_leftBottom.x;
                right_close = subCheckPoint_rightTop.x - sideCheckPoint_rightTop.x;
                up_close = subCheckPoint_rightTop.y - sideCheckPoint_rightTop.y;
                bottom_close = sideCheckPoint_leftBottom.y - subCheckPoint_leftBottom.y;
            }
            else
            {

                left_close = subCheckPoint_rightTop.x - sideCheckPoint_leftBottom.x;
                right_close = sideCheckPoint_rightTop.x - subCheckPoint_leftBottom.x;
                up_close = sideCheckPoint_rightTop.y - subCheckPoint_leftBottom.y;
                bottom_close = subCheckPoint_rightTop.y - sideCheckPoint_leftBottom.y;
            }
        }
        else
        {
            // Example: viewport -400..400 and child -450..350 give left -50 and right 50, so only
            // the left side is violated.
            left_close = subCheckPoint_leftBottom.x - sideCheckPoint_leftBottom.x;
            right_close = sideCheckPoint_rightTop.x - subCheckPoint_rightTop.x;
            up_close = sideCheckPoint_rightTop.y - subCheckPoint_rightTop.y;
            bottom_close = subCheckPoint_leftBottom.y - sideCheckPoint_leftBottom.y;
        }
        return new float[4] { left_close, right_close, up_close, bottom_close };
    }
    #endregion

    #region 公开方法
    /// <summary>
    /// 设置组件
    /// </summary>
    /// <param name="enable"></param>
    public void SetEnable(bool enable)
    {
        // Takes effect from the next Update; running easing continues either way.
        this.enable = enable;
    }

    /// <summary>
    /// 设置缩放极限
    /// </summary>
    /// <param name="maxScale"></param>
    /// <param name="minScale"></param>
    public void SetZoomLimit(float maxScale, float minScale)
    {
        // ZoomSubObject clamps to these; with isAutoSetZoomMultple on, CheckSubObjOverViewport may
        // later overwrite one of them with the fit scale.
        maxZoomMultple = maxScale;
        minZoomMultple = minScale;
    }

    /// <summary>
    /// 设置缩放比例
    /// </summary>
    /// <param name="zoomRate"></param>
    public void SetZoomRate(float zoomRate)
    {
        this.zoomRate = zoomRate;
    }

    /// <summary>
    /// 设置平滑时间
    /// </summary>
    /// <param name="smoothTime"></param>
    public void SetSmoothTime(float smoothTime)
    {
        // Affects only edge-return easing, from the next LateUpdate.
        this.smoothTime = smoothTime;
    }

    /// <summary>
    /// 设置原始位置
    /// </summary>
    /// <param name="pos"></param>
    public void SetOriginalPos(Vector3 pos)
    {
        // Only the revert target changes; the child does not move.
        originalPos = pos;
    }

    public Vector3 GetOriginalPos()
    {
        return originalPos;
    }

    public float GetOriginalScale()
    {
        return originalScale;
    }

    /// <summary>
    /// 设置拖拽和缩放回调
    /// </summary>
    /// <param name="oneFingerDragCallBack"></param>
    /// <param name="twoFingerDragCallBack"></param>
    /// <param name="zoomCallBack"></param>
    public void SetDragAndZoomEvent(Action<Vector3, Vector3> oneFingerDragCallBack,
        Action<Vector3, Vector3> twoFingerDragCallBack, Action<Vector3, Vector3, float, float, float> zoomCallBack)
    {
        // Passing null removes a callback, since each one is invoked null-conditionally.
        this.oneFingerDragCallBack = oneFingerDragCallBack;
        this.twoFingerDragCallBack = twoFingerDragCallBack;
        this.zoomCallBack = zoomCallBack;
    }

    /// <summary>
    /// 设置拖拽开始和结束而不是拖拽过程中调用的回调
    /// </summary>
    /// <param name="dragStartCallBack"></param>
    /// <param name="dragEndCallBack"></param>
    public void SetDragStartAndEndEvent(Action<Vector3> dragStartCallBack, Action<Vector3> dragEndCallBack)
    {
        // dragStartCallBack also fires at the start of each wheel zoom step, and dragEndCallBack
        // right after it.
        this.dragStartCallBack = dragStartCallBack;
        this.dragEndCallBack = dragEndCallBack;
    }
    /// <summary>
    ///  子物体移动到指定位置
    /// </summary>
    /// <param name="targetPos"></param>
    public void MoveToTargetPos(Vector2 targetPos, float duration = 0.1f, bool disableTouch = false, Action callBack = null)
    {
        // Corrects the target with the edge rules first, so the easing never heads past an edge;
        // LateUpdate then eases toward it with duration as the SmoothDamp smooth time and calls
        // callBack on arrival. The move waits while a touch is active, and such a touch lets
        // CheckSubObjOverViewport drop it unless disableTouch blocks input.
        bool change = CheckPosIsOverSide(targetPos, out Vector2 truePos);
        // Seeded from the current position so z is kept.
        moveTarget = subTransform.localPosition;
        if (change)
        {
            moveTarget.x = truePos.x;
            moveTarget.y = truePos.y;
        }
        else
        {
            moveTarget.x = targetPos.x;
            moveTarget.y = targetPos.y;
        }
        autoMoveFunSmoothTime = duration;
        autoMoveFunCallBack = callBack;
        moveType = AutoMoveType.Fun;
        isNeedAutoMoveToTarget = true;
        disableTouchOnAutoMoveFun = disableTouch;
    }

    /// <summary>
    /// 子物体缩放到指定大小
    /// </summary>
    /// <param name="targetScale"></param>
    /// <param name="duration"></param>
    /// <param name="callBack"></param>
    public void ZoomToTargetScale(float targetScale, float duration = 0.1f, bool disableTouch = false, Action callBack = null)
    {
        // Clamps the target with CheckScaleIsOverLimit, then arms the zoom easing in LateUpdate;
        // it scales around the child's pivot with no anchor shift, and CheckSubObjOverViewport
        // skips edge checks while it runs untouched.
        if (CheckScaleIsOverLimit(targetScale, out float trueScale))
        {
            zoomTarget = trueScale;
        }
        else
        {
            zoomTarget = targetScale;
        }
        autoZoomFunSmoothTime = duration;
        autoZoomFunCallBack = callBack;
        isNeedAutoZoomToTarget = true;
        disableTouchOnAutoZoomFun = disableTouch;
    }
    /// <summary>
    /// 还原子物体的位置和缩放
    /// </summary>
    public void RevertSubPosAndScale(float duration = 0.1f, Action callBack = null)
    {
        // Both parts run with input disabled and without their own callbacks; callBack fires
        // through revertFunCallBack once LateUpdate sees both finished. originalPos is passed as a
        // Vector2, so only its x and y serve as target.
        MoveToTargetPos(originalPos, duration, true);
        ZoomToTargetScale(originalScale, duration, true);
        revertFunCallBack = callBack;
        isNeedRevert = true;
    }

    #endregion

    #region 废弃方法
    public void SetTwoFingerMoveFlag(bool flag)
    {
        // Toggles whether two-finger gestures pan the child as well as zoom it.
        twoFingerMoveFlag = flag;
    }

    #endregion
}
