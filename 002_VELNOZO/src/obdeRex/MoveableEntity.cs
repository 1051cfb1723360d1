/*
 * Gives entities movement and turning. Moves come in three kinds, and all share m_IsMoving,
 * m_MoveStartPos, m_MoveTargetPos and TargetEntityHandle: Update can follow a bound entity with
 * Vector3.MoveTowards, DoTween can move the entity and then call OnMoveComplete, or SnapToTarget
 * can jump it. Facing is set through TargetDir by the Face, Turn and ChangeDir methods. When
 * SupportDIRAnimation is on, Update turns the transform toward TargetDir around Y, or around Z
 * with a fixed X tilt once SetZRotationMode is on. A timed delta rotation from DoLocalRotation
 * replaces that turning on the frames it runs, and OnDespawn returns every field to its default.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using System;
using UnityEngine;

namespace obdeRex
{
    /***************** 移动单位 *****************/
    public class MoveableEntity : BaseEntity
    {
        public int TargetEntityHandle; //目标实体
        protected BaseEntity m_TargetEntity;
        public bool SupportDIR; //是否存在转向
        public bool SupportDIRAnimation; //是否播放转向动画
        public float Dir; //当前朝向
        protected float m_TargetDir; //目标朝向
        public float m_OffsetDir; //偏移朝向
        protected float m_XAngle;
        protected bool m_SetZRotation;
        protected Quaternion m_AroundX;
        public float TurnSpeed; //转向速度
        protected Vector3 m_RotationDelta;
        protected float m_RotationDuration;
        protected float m_RotationTime;
        protected bool m_StartDeltaRotation;
        protected Action m_DeltaRotationAction;
        protected Vector3 m_MoveStartPos;
        public float MaxMoveDistance; //最大移动距离
        protected float m_MoveDistance; //已经移动的距离
        public float MoveSpeed; //移动速度
        protected Action m_MoveFinishAction;
        protected Action m_RotationFinishAction;
        /// <summary>
        /// A negative angle is raised by 360 only once, so -30 becomes 330 but -400 becomes -40.
        /// Values of 360 or more are stored unchanged.
        /// </summary>
        public float TargetDir
        {
            get { return m_TargetDir; }
            set
            {
                if (value < 0)
                    m_TargetDir = 360f + value;
                else
                    m_TargetDir = value;
            }
        }
        /// <summary>
        /// World-space destination of the current tween move. SnapToTarget jumps here, and
        /// ResetMoveParams sets it to the current position.
        /// </summary>
        protected Vector3 m_MoveTargetPos { get; private set; }
        protected Tween m_MoveTweener { get; private set; }
        protected Tween m_RotationTweener { get; private set; }

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void Update()
        {
            // While paused, the whole update is skipped, including base.Update, following and
            // rotation. Tweens are paused separately in SetPause.
            if (IsPauseTime) return;

            base.Update();

            //正在移动中
            if (this.TargetEntityHandle > 0)
            {
                if (this.CanMove && this.m_IsMoving)
                {
                    var oldPos = this.ThisTransform.position;
                    this.MoveToPositionUpdate();

                    // Distance is added up only when MaxMoveDistance is positive, so 0 means no
                    // limit. For example, a limit of 5 with steps of 0.2 finishes after 25 frames.
                    if (this.MaxMoveDistance > 0)
                    {
                        this.m_MoveDistance += (AirEntityManager.Distance2D(this, oldPos));
                        // OnMoveComplete sets TargetEntityHandle to 0, which ends following, and
                        // then calls the move finish callback.
                        if (this.IsMoveMax())
                            this.OnMoveComplete();
                    }
                }

                if (this.SupportDIRAnimation)
                {
                    //面朝动画设置
                    var targetPosition = this.m_TargetEntity.ThisTransform.position;
                    // This writes the backing field directly, so the TargetDir setter's
                    // negative-angle shift is bypassed, and the angle is cut to whole degrees.
                    this.m_TargetDir = (int)this.GetFaceDir(targetPosition);
                }
            }

            //表现动作克隆
            if (this.m_StartDeltaRotation)
            {
                // m_RotationDelta is applied as degrees per second, so a delta of (0,90,0) over a
                // duration of 2 turns about 180 degrees on Y. Both returns skip the facing
                // rotation below, including on the final frame when the callback runs.
                this.m_RotationTime += Time.deltaTime;
                if (this.m_RotationTime < this.m_RotationDuration)
                {
                    this.ThisTransform.localEulerAngles += this.m_RotationDelta * Time.deltaTime;
                    return;
                }
                else
                {
                    this.m_StartDeltaRotation = false;
                    this.m_RotationTime = 0;
                    this.m_RotationDuration = 0;
                    this.m_RotationDelta = Vector3.zero;
                    this.m_DeltaRotationAction?.Invoke();
                    return;
                }
            }

            if (this.SupportDIRAnimation)
            {
                if (this.m_SetZRotation)
                {
                    // With a bound target, the Z-mode goal is worked out again each frame from the
                    // target's position, using the stored X-tilt rotation.
                    if (!(this.TargetEntityHandle <= 0)) this.m_TargetDir = AirEntityManager.GetEntityPosAutoZAngle(this, this.m_TargetEntity.ThisTransform.position, this.m_AroundX);
                    // Only whole degrees are compared, so turning stops once the integer part of
                    // the Z angle matches. The goal rotation keeps the fixed X tilt and adds
                    // m_OffsetDir.
                    if ((int)this.m_TargetDir != (int)this.GetZDir())
                    {
                        this.ThisTransform.localRotation = Quaternion.RotateTowards(this.ThisTransform.localRotation, Quaternion.Euler(this.m_XAngle, 0, this.TargetDir + this.m_OffsetDir), this.TurnSpeed * Time.deltaTime);
                    }
                }
                else
                {
                    // Same whole-degree check on the Y angle. In this mode the goal rotation is
                    // (m_XAngle, TargetDir + m_OffsetDir, 0).
                    if ((int)this.m_TargetDir != (int)this.GetDir())
                    {
                        this.ThisTransform.localRotation = Quaternion.RotateTowards(this.ThisTransform.localRotation, Quaternion.Euler(this.m_XAngle, this.TargetDir + this.m_OffsetDir, 0), this.TurnSpeed * Time.deltaTime);
                    }
                }
            }
        }

        protected virtual void MoveToPositionUpdate()
        {
            // Moves toward the target's current position by at most MoveSpeed * deltaTime per
            // frame, without passing it. Subclasses may override this to change how the follow
            // path is taken.
            this.ThisTransform.position = Vector3.MoveTowards(this.ThisTransform.position, this.m_TargetEntity.ThisTransform.position, this.MoveSpeed * Time.deltaTime);
        }

        public override void OnCreate(float x, float y, float z, bool visable = true, bool worldPos = true)
        {
            base.OnCreate(x, y, z, visable, worldPos);
        }

        public override void InitAtts(float[] attr_float, int[] attr_int, bool[] attr_bool)
        {
            base.InitAtts(attr_float, attr_int, attr_bool);
        }

        /// <summary>
        /// Sets the rotation at once and also sets TargetDir to match, so Update finds nothing left
        /// to turn.
        /// </summary>
        public virtual void InitDir(int dir)
        {
            if (!this.m_SetZRotation)
                this.ThisTransform.localRotation = Quaternion.Euler(new Vector3(this.m_XAngle, dir, 0));
            else
                this.ThisTransform.localRotation = Quaternion.Euler(new Vector3(this.m_XAngle, 0, dir));
            this.TargetDir = dir;
        }

        public float GetDir()
        {
            // The angle is read from the world rotation, while turning writes localRotation. The
            // two agree only when the parent is unrotated.
            return this.ThisTransform.rotation.eulerAngles.y;
        }

        public float GetXDir()
        {
            return this.ThisTransform.rotation.eulerAngles.x;
        }

        public float GetZDir()
        {
            return this.ThisTransform.rotation.eulerAngles.z;
        }

        public void SetYZDir(float x, float y, float z)
        {
            this.ThisTransform.localRotation = Quaternion.Euler(new Vector3(x, y, z));
        }

        protected float GetFaceDir(Vector3 position)
        {
            //自动识别朝向
            return AirEntityManager.GetEnityPosYAngle(this.GUID, position, false);
        }

        /// <summary>
        /// In Z mode this gives the same angle as GetFaceDir. Otherwise it asks GetYAngle for the
        /// angle from this position to the point.
        /// </summary>
        protected float GetToThisDir(Vector3 position)
        {
            if (this.m_SetZRotation)
            {
                return AirEntityManager.GetEnityPosYAngle(this.GUID, position, false);
            }
            else
            {
                return AirEntityManager.GetYAngle(this.ThisTransform.position, position, false);
            }
        }

        //马上取消动画的旋转
        public virtual void ClearDirInvoke()
        {
        }

        //绑定实体
        public void BindEntity(int handle)
        {
            // Every call registers OnRemoveEntity again. The handler unregisters itself only when
            // a removal matches the bound handle.
            this.TargetEntityHandle = handle;
            this.m_TargetEntity = AirEntityManager.GetEntity(handle);
            this.m_IsMoving = true;

            //注册移除实体的事件
            AirEntityManager.RegisterRemoveAction(this.OnRemoveEntity);
        }

        protected void OnRemoveEntity(int handle)
        {
            // Removals of other entities, or a call with handle 0 or less, are ignored.
            if ((handle > 0) && (this.TargetEntityHandle == handle))
            {
                this.UnBindEntity();
                //解注册移除实体的事件
                AirEntityManager.UnRegisterRemoveAction(this.OnRemoveEntity);
            }
        }

        //取消绑定
        public void UnBindEntity()
        {
            this.TargetEntityHandle = 0;
            this.m_TargetEntity = null;
            this.m_IsMoving = false;
        }

        //转向至目标角度
        public bool TurnTo(float targetAngle, float turnSpeed)
        {
            // This only sets the goal and the speed. The rotation itself happens step by step in
            // Update, and only while SupportDIRAnimation is on; with SupportDIR off, false is
            // returned and nothing changes.
            if (!this.SupportDIR) return false;
            this.ClearDirInvoke();
            this.TargetDir = targetAngle;
            this.TurnSpeed = turnSpeed;
            return true;
        }

        //面朝某点（立即转向）
        public bool FaceToNow(float x, float y)
        {
            // Unlike TurnTo, this returns true even when SupportDIR is off.
            if (!this.SupportDIR) return true;
            this.ClearDirInvoke();

            // The 2D point (x, y) is read as world X and Z, with a height of 0.
            var targetAngle = this.GetFaceDir(new Vector3(x, 0, y));
            this.TargetDir = targetAngle;

            if (!this.m_SetZRotation)
                this.ThisTransform.localRotation = Quaternion.Euler(new Vector3(this.m_XAngle, targetAngle, 0));
            else
                this.ThisTransform.localRotation = Quaternion.Euler(new Vector3(this.m_XAngle, 0, targetAngle));
            return true;
        }

        //面朝某点
        public bool FaceTo(float x, float y, float turnSpeed)
        {
            // A speed of zero or less turns at once through FaceToNow, and true is returned
            // whatever FaceToNow gives.
            if (turnSpeed <= 0)
            {
                this.FaceToNow(x, y);
                return true;
            }

            var targetAngle = this.GetFaceDir(new Vector3(x, 0, y));
            return this.TurnTo(targetAngle, turnSpeed);
        }

        //面朝某点，带偏转角度，带反向面向
        public bool FaceToNowWithOffset(float x, float y, float offset, bool reverse = false)
        {
            if (!this.SupportDIR) return true;
            this.ClearDirInvoke();

            // The offset is added before the TargetDir setter runs, so 350 plus 20 is stored as
            // 370.
            var targetAngle = reverse ? this.GetToThisDir(new Vector3(x, 0, y)) + offset : this.GetFaceDir(new Vector3(x, 0, y)) + offset;
            this.TargetDir = targetAngle;

            if (!this.m_SetZRotation)
                this.ThisTransform.localRotation = Quaternion.Euler(new Vector3(this.m_XAngle, targetAngle, 0));
            else
                this.ThisTransform.localRotation = Quaternion.Euler(new Vector3(this.m_XAngle, 0, targetAngle));
            return true;
        }

        //面朝某点，带偏转角度，带反向面向
        public bool FaceToWithOffset(float x, float y, float turnSpeed, float offset, bool reverse = false)
        {
            if (turnSpeed <= 0)
            {
                this.FaceToNowWithOffset(x, y, offset, reverse);
                return true;
            }

            var targetAngle = reverse ? this.GetToThisDir(new Vector3(x, 0, y)) + offset : this.GetFaceDir(new Vector3(x, 0, y)) + offset;

            return this.TurnTo(targetAngle, turnSpeed);
        }

        //面朝某个单位
        public bool FaceToEntity(int handle, float turnSpeed)
        {
            var entity = BaseEntity.GetObject(handle);
            if (entity == null) return false;

            this.ClearDirInvoke();

            // This reads entity.transform, while FaceToEntityNow reads ThisTransform.
            return this.FaceTo(entity.transform.position.x, entity.transform.position.z, turnSpeed);
        }

        //面朝某个单位（立即）
        public bool FaceToEntityNow(int handle)
        {
            var entity = BaseEntity.GetObject(handle);
            if (entity == null) return false;

            return this.FaceToNow(entity.ThisTransform.position.x, entity.ThisTransform.position.z);
        }

        //转向
        public virtual bool ChangeDir(int targetAngle, bool now)
        {
            // With now set to false, the call is passed to TurnTo with the current TurnSpeed,
            // which sets TargetDir to the same value again.
            if (!this.SupportDIR) return false;
            this.TargetDir = targetAngle;
            if (now)
            {
                this.ClearDirInvoke();

                if (!this.m_SetZRotation)
                    this.ThisTransform.localRotation = Quaternion.Euler(new Vector3(this.m_XAngle, targetAngle, 0));
                else
                    this.ThisTransform.localRotation = Quaternion.Euler(new Vector3(this.m_XAngle, 0, targetAngle));
            }
            else
            {
                this.TurnTo(targetAngle, this.TurnSpeed);
            }
            return true;
        }

        //通过Z轴旋转控制朝向
        public void SetZRotationMode(float xAngle)
        {
            // Switches facing to the Z axis and keeps the X tilt both as an angle and as a
            // rotation used when working out Z angles. SetZRotationFlag switches the mode without
            // changing the tilt.
            this.m_SetZRotation = true;
            this.m_XAngle = xAngle;
            this.m_AroundX = Quaternion.Euler(xAngle, 0, 0);
        }

        public void SetZRotationFlag(bool flag)
        {
            this.m_SetZRotation = flag;
        }

        public void SetZRotation(float z)
        {
            this.TargetDir = z;
        }

        //对局部进行角度偏移
        public void DoLocalRotation(Vector3 delta, float duration, Action action)
        {
            this.m_RotationDelta = delta;
            this.m_RotationDuration = duration;
            this.m_RotationTime = 0;
            // The rotation starts on the next Update, and any earlier delta rotation is replaced
            // without its callback running.
            this.m_StartDeltaRotation = true;
            this.m_DeltaRotationAction = action;
        }

        //通过DoTween进行角度旋转到某个角度
        //无速度
        public void DoLocalRotationByDotween(Vector3 target, Ease easeFunc, float duration, float delay = 0, Action action = null)
        {
            // The callback lives in a field that is read at completion. The earlier tween is
            // killed without completing, so its OnComplete does not run.
            this.m_RotationFinishAction = action;

            this.m_RotationTweener?.Kill();
            // On completion this clears the tween reference and runs the rotation callback stored
            // above, leaving movement state untouched.
            this.m_RotationTweener = this.ThisTransform.DOLocalRotate(target, duration).SetDelay(delay).SetEase(easeFunc).OnComplete(() =>
            {
                this.m_RotationTweener = null;
                this.m_RotationFinishAction?.Invoke();
            }).SetRecyclable(true);
        }

        //通过DoTween进行移动到某个点
        //无速度
        public virtual void MoveToPositionByDoTween(Vector3 target, Ease easeFunc, float delay = 0, Action action = null)
        {
            this.m_MoveFinishAction = action;

            this.m_MoveTweener?.Kill();
            // The target is a local position for DOLocalMove. It is turned into world space for
            // m_MoveTargetPos, so SnapToTarget can compare and jump in world coordinates.
            this.m_MoveTargetPos = this.ThisTransform.parent != null ? this.ThisTransform.parent.TransformPoint(target) : target;
            this.m_IsMoving = true;
            this.m_MoveDistance = 0;
            this.m_MoveStartPos = this.ThisTransform.position;
            this.TargetEntityHandle = 0;

            // Duration is distance divided by MoveSpeed, so 6 units at a speed of 3 take 2
            // seconds. MoveSpeed must be positive for the duration to be finite.
            float duration = AirEntityManager.Distance2D(this, target) / this.MoveSpeed;

            // OnMoveComplete both clears the move state and calls the callback stored above.
            this.m_MoveTweener = this.ThisTransform.DOLocalMove(target, duration).SetDelay(delay).SetEase(easeFunc).OnComplete(this.OnMoveComplete).SetRecyclable(true);
        }

        //通过DoTween进行移动到某个点
        //固定时间，没有速度
        public virtual void MoveToPositionByDoTweenDuration(Vector3 target, Ease easeFunc, float duration, float delay = 0, Action action = null)
        {
            this.m_MoveFinishAction = action;

            this.m_MoveTweener?.Kill();
            this.m_MoveTargetPos = this.ThisTransform.parent != null ? this.ThisTransform.parent.TransformPoint(target) : target;
            this.m_IsMoving = true;
            this.m_MoveDistance = 0;
            this.m_MoveStartPos = this.ThisTransform.position;
            this.TargetEntityHandle = 0;

            this.m_MoveTweener = this.ThisTransform.DOLocalMove(target, duration).SetDelay(delay).SetEase(easeFunc).OnComplete(this.OnMoveComplete).SetRecyclable(true);
        }

        //通过DoTween进行移动到某个点
        //使用世界坐标
        //无速度
        public virtual void MoveToWorldPositionByDoTween(Vector3 target, Ease easeFunc, float delay = 0, Action action = null)
        {
            this.m_MoveFinishAction = action;

            this.m_MoveTweener?.Kill();
            // The target is already in world space here, so it is stored unchanged and DOMove is
            // used instead of DOLocalMove.
            this.m_MoveTargetPos = target;
            this.m_IsMoving = true;
            this.m_MoveDistance = 0;
            this.m_MoveStartPos = this.ThisTransform.position;
            this.TargetEntityHandle = 0;

            float duration = AirEntityManager.Distance2D(this, target) / this.MoveSpeed;
            this.m_MoveTweener = this.ThisTransform.DOMove(target, duration).SetDelay(delay).SetEase(easeFunc).OnComplete(this.OnMoveComplete).SetRecyclable(true);
        }

        //通过DoTween进行移动到某个点
        //使用世界坐标
        //固定时间，没有速度
        public virtual void MoveToWorldPositionByDoTweenDuration(Vector3 target, Ease easeFunc, float duration, float delay = 0, Action action = null)
        {
            this.m_MoveFinishAction = action;

            this.m_MoveTweener?.Kill();
            this.m_MoveTargetPos = target;
            this.m_IsMoving = true;
            this.m_MoveDistance = 0;
            this.m_MoveStartPos = this.ThisTransform.position;
            this.TargetEntityHandle = 0;

            this.m_MoveTweener = this.ThisTransform.DOMove(target, duration).SetDelay(delay).SetEase(easeFunc).OnComplete(this.OnMoveComplete).SetRecyclable(true);
        }

        //通过DoTween进行移动动画
        //目标为单位
        //可以求方向
        public virtual void MoveToEntity(BaseEntity target, Ease easeFunc)
        {
            // With SupportDIR off, this returns without changes. Otherwise it kills any tween move
            // and hands position over to the per-frame follow in Update.
            if (!this.SupportDIR) return;

            this.m_MoveTweener?.Kill();
            this.m_TargetEntity = target;
            this.TargetEntityHandle = this.m_TargetEntity.GUID;
            this.m_IsMoving = true;
            this.m_MoveDistance = 0;
            this.m_MoveStartPos = this.ThisTransform.position;

            //注册移除实体的事件
            AirEntityManager.RegisterRemoveAction(this.OnRemoveEntity);
        }

        //停止移动
        public virtual void StopMoveTween(bool complete, bool snapToTarget)
        {
            // Kill(true) jumps the tween to its end and runs OnMoveComplete. That resets
            // m_MoveTargetPos to the current position and calls the finish callback, so
            // snapToTarget then has no effect.
            this.m_MoveTweener?.Kill(complete);
            if (snapToTarget) this.SnapToTarget();
            this.ResetMoveParams();
        }

        //直接到目标点
        public void SnapToTarget()
        {
            // The jump happens only when the squared planar distance is larger than
            // EntityDefines.MOVE_OFFSET. Closer positions are left as they are.
            if (AirEntityManager.Distance2DSqr(this, this.m_MoveTargetPos) > EntityDefines.MOVE_OFFSET)
            {
                this.ThisTransform.position = this.m_MoveTargetPos;
            }
        }

        //到达目标点
        protected void OnMoveComplete()
        {
            // State is reset before the callback runs, so a callback that starts a new move is not
            // undone. m_MoveFinishAction is not cleared, so it runs again at the end of the next
            // move unless it is replaced.
            this.ResetMoveParams();
            this.m_MoveTweener = null;
            this.m_MoveFinishAction?.Invoke();
        }

        //重置属性
        private void ResetMoveParams()
        {
            // Kill(false) stops a running tween without firing OnMoveComplete.
            this.m_MoveTweener?.Kill(false);
            this.m_MoveDistance = 0;
            this.m_MoveTweener = null;
            this.m_IsMoving = false;
            this.m_MoveStartPos = this.ThisTransform.position;
            this.m_MoveTargetPos = this.ThisTransform.position;
            this.TargetEntityHandle = 0;
        }

        //设置移动回调
        public void SetMoveFinishAction(Action action)
        {
            this.m_MoveFinishAction = action;
        }

        //设置最大移动距离
        public void SetMaxMoveDistance(float distance)
        {
            this.MaxMoveDistance = distance;
        }

        //是否已经达到最大移动距离
        public bool IsMoveMax()
        {
            // With MaxMoveDistance at 0 this is true at once, but Update checks it only when the
            // limit is positive.
            return this.m_MoveDistance >= this.MaxMoveDistance;
        }

        public override void SetPause(bool flag)
        {
            base.SetPause(flag);
            if (flag)
            {
                // The rotation from DoLocalRotation and the follow movement are stopped by the
                // IsPauseTime check in Update. Only the tweens need pausing here.
                this.m_MoveTweener?.Pause();
                this.m_RotationTweener?.Pause();
            }
            else
            {
                this.m_MoveTweener?.Play();
                this.m_RotationTweener?.Play();
            }
        }

        public override void OnRespawn()
        {
            base.OnRespawn();
        }

        public override void OnDespawn()
        {
            // This must come before ResetMoveParams, which sets TargetEntityHandle to 0 and would
            // hide that a handler is registered.
            if (this.TargetEntityHandle > 0) AirEntityManager.UnRegisterRemoveAction(this.OnRemoveEntity);

            base.OnDespawn();

            // Kills the move tween without firing its callback, and the callback is then cleared.
            this.ResetMoveParams();

            this.m_MoveFinishAction = null;
            this.m_RotationTweener?.Kill();
            this.m_RotationTweener = null;
            this.m_RotationFinishAction = null;
            this.MaxMoveDistance = 0;
            this.m_StartDeltaRotation = false;

            this.TurnSpeed = 0;
            this.m_RotationDelta = Vector3.zero;
            this.m_RotationDuration = 0;
            this.m_RotationTime = 0;

            this.SupportDIR = false;
            this.SupportDIRAnimation = false;
            this.Dir = 0;
            this.m_TargetDir = 0;

            this.m_XAngle = 0;
            this.m_SetZRotation = false;

            this.m_AroundX = Quaternion.Euler(0, 0, 0);
            this.TargetEntityHandle = 0;
            this.m_TargetEntity = null;
            this.MoveSpeed = 0;
            this.m_DeltaRotationAction = null;
        }
    }
}
