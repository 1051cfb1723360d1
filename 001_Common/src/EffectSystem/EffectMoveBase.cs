/*
 * Shared state and helpers for effect movers: target, speed, direction, step state and
 * end-of-action callbacks. Subclasses override SetParams, SetPositions, AcceptGroup, SetTracing
 * and Run, and use RunInit, UpdateRotation, UpdateTrace and EndOfAction from their own frame
 * updates. AwakeGameComponent caches the transform and owner and installs default callbacks that
 * destroy the owner effect. EnableGameComponent reinstalls them, since DisableGameComponent clears
 * the callbacks and the target. EndOfAction stops the mover and then calls the timeout or
 * collision callback, falling back to the owner's DestroyEffect when neither is set.
 */
using Common;
using DG.Tweening;
using EntitySystem;
using System;
using UnityEngine;

namespace EffectSystem
{
    public class EffectMoveBase : GameComponent
    {
        public delegate void OnCollision(Vector3 pos);

        [NonSerialized]
        public EffectBallisticsConfig m_Config;
        [NonSerialized]
        public EffectBallisticsPath m_PathConfig;
        /// <summary>
        /// Weak pointer to the entity being homed on; set only by SetTracing and cleared on
        /// disable.
        /// </summary>
        public IGameEntityPtr m_Target = null;
        [HideInInspector]
        public Action<Vector3> onCollision { get; set; }
        [HideInInspector]
        public Action<Vector3> onTimeout { get; set; }
        public float Speed = 1.0f;
        [HideInInspector]
        public Vector3 m_Dir = Vector3.zero;
        /// <summary>
        /// eNone makes subclass updates do nothing; RunInit sets eTween, and tracing subclasses
        /// move to eTrace.
        /// </summary>
        protected MoveStep m_Step = MoveStep.eNone;
        /// <summary>
        /// Position at the previous rotation update, used to derive the movement direction.
        /// </summary>
        protected Vector3 LastPosition = Vector3.zero;
        protected Vector3 Toward = Vector3.zero;
        [SerializeField]
        protected bool IsRotated = false;
        protected bool IsOnCollided = false;
        protected Transform m_ThisTransform;
        /// <summary>
        /// Point to home toward; when the target is gone, the last recorded point is kept and flown
        /// to.
        /// </summary>
        protected Vector3 m_TracePosition;
        protected EffectObjectBase m_Owner;

        /// <summary>
        /// The setter is public and the getter protected, so outside code can switch facing updates
        /// on or off but cannot read the flag.
        /// </summary>
        public bool SupportRotation
        {
            set { IsRotated = value; }
            protected get { return IsRotated; }
        }

        #region 虚方法

        #region 属性

        //伤害时刻
        public virtual bool HasCollisionEvent
        {
            get { return false; }
        }

        //是否跟踪目标
        public virtual bool IsTracing
        {
            get { return false; }
        }

        //操作类型
        public virtual EffectMoveType ActionType
        {
            get
            {
                return EffectMoveType.eEffectMoveBase;
            }
        }

        //超时
        public virtual bool HasTimeoutEvent
        {
            get { return true; }
        }

        #endregion

        //唤醒时
        protected virtual void Awake()
        {

        }

        //发射参数
        public virtual void SetParams(System.Collections.Generic.List<int> args)
        {

        }

        //设置跟踪对象
        public virtual void SetTracing(IGameEntityPtr t)
        {
            // 如果目标不存在，退化到不跟踪
            if (!WeakPtrUtils.IsValid(t))
            {
                // An invalid target leaves m_Target and m_TracePosition as they were.
                return;
            }
            m_Target = t;
            // 如果拿到的IGameEntity 还能获取Collider 那么使用胸口点
            if (t.hasEntityCollider3D)
            {
                m_TracePosition = t.hitMassCenter;
            }
            else
            {
                // A target without a collider is traced to its position.
                m_TracePosition = t.cachedTransform.position;
            }
        }

        //位置设定(源,目标)
        public virtual void SetPositions(Vector3 StartPoint, Vector3 EndPoint)
        {

        }

        //发射组设定(组id <=组大小)
        public virtual void AcceptGroup(int index, int count)
        {

        }

        //启动
        [HideInInspector]
        public virtual void Run()
        {

        }

        //停止
        public virtual void Stop()
        {
            //取消 update 
            m_Step = MoveStep.eNone;
            // Disabling the component stops Unity from calling Update and LateUpdate.
            enabled = false;
        }

        //摧毁时
        protected virtual void OnDestroy()
        {
            //取消tween
            m_ThisTransform.DOKill();
        }

        //失活时
        protected virtual void OnDisable()
        {
            //取消tween
            m_ThisTransform.DOKill();
        }

        //方向偏转
        protected virtual void UpdateRotation()
        {
            if (IsRotated)
            {
                // m_Dir is the displacement since the last call; the zero check avoids a
                // LookRotation on a zero vector when the effect did not move.
                m_Dir = m_ThisTransform.position - LastPosition;
                Vector3 dir = m_Dir.normalized;
                if (m_Dir != Vector3.zero)
                    m_ThisTransform.rotation = Quaternion.LookRotation(dir);
                LastPosition = m_ThisTransform.position;
            }
        }

        // 朝传进来的Entity飞去, 如果有传入被击中对象的碰撞球中心, 则偏向碰撞球中心, 产生叠加的滑向对方的效果
        protected void UpdateTrace()
        {
            // 因为这个接口GetPathEntity 可以传null 所以不能保证一定有值。
            if (WeakPtrUtils.IsValid(m_Target) && m_Target.hasEntityCollider3D)
            {
                m_TracePosition = m_Target.hitMassCenter;

                // MoveTowards never overshoots; each frame moves Speed × deltaTime, e.g. Speed 10
                // at 0.02 s gives 0.2 units. The point is refreshed each frame, so a moving target
                // is followed.
                m_ThisTransform.position = Vector3.MoveTowards(m_ThisTransform.position, m_TracePosition, Speed * Time.deltaTime);
                //碰到碰撞圈 就结束
                if (m_Target.IsInHitMassRadius(m_ThisTransform.position))
                {
                    EndOfAction(m_ThisTransform.position);
                }
            }
            // 如果目标不存在，退化到不跟踪
            else
            {
                // Target lost or without a collider: the effect flies to the last recorded point
                // and ends within 1 unit of it.
                m_ThisTransform.position = Vector3.MoveTowards(m_ThisTransform.position, m_TracePosition, Speed * Time.deltaTime);
                if ((m_TracePosition - m_ThisTransform.position).magnitude < 1)
                {
                    EndOfAction(m_ThisTransform.position);
                }
            }
        }

        //调用结束回调
        protected void EndOfAction(Vector3 pos, bool timeout = false)
        {
            // Stopping first means no further frame update moves the effect once the callbacks
            // run.
            Stop();                  // 更新结束

            bool hasCustomedEvent = false;
            if (timeout)    //超时
            {
                if (onTimeout != null)
                {
                    hasCustomedEvent = true;
                    onTimeout(pos);
                }
            }
            else        //碰撞
            {
                if (onCollision != null)
                {
                    hasCustomedEvent = true;
                    onCollision(pos);
                }
            }

            // The owner is destroyed here only when no callback of the matching kind is set.
            if (!hasCustomedEvent && m_Owner != null)
            {
                m_Owner.DestroyEffect();         //结束回调
            }
        }

        // 开始逻辑前初始化
        protected virtual void RunInit()
        {
            // Shared start-up for Run: resets the step and collision flag, re-enables updates, and
            // kills any previous tween so a restarted mover does not run two at once.
            m_Step = MoveStep.eTween;
            IsOnCollided = false;
            enabled = true;
            transform.DOKill();
        }

        //方向调试
        private void DrawGizmos(bool selected)
        {
            Gizmos.DrawIcon(transform.position, "dot.png", true);
        }

        #endregion

        //激活时
        public override void EnableGameComponent()
        {
            // Callbacks are reinstalled because DisableGameComponent set them to null.
            RegDefaultEndOfAction();
        }

        //失活时
        public override void DisableGameComponent()
        {
            enabled = false;

            m_Target = null;
            onTimeout = null;
            onCollision = null;
        }

        //唤醒时
        public override void AwakeGameComponent()
        {
            m_ThisTransform = transform;
            // The owner comes from an EffectObject on the same GameObject; EndOfAction checks it
            // for null, while DefaultEndOfAction uses it directly.
            m_Owner = GetComponent<EffectObject>();

            RegDefaultEndOfAction();
        }

        // 组id 和 数量
        public virtual void Accept(EffectBallisticsConfig config, int index)
        {
            if (index >= config.Paths.Length)
            {
                // An out-of-range index picks a random configured path; the integer Random.Range
                // excludes its upper bound, so the result is 0..Length-1.
                index = UnityEngine.Random.Range(0, config.Paths.Length);
            }
            var path = config.Paths[index];

            SupportRotation = path.IsRotated;
        }

        // 预热结束后,子弹关闭可见性
        public void RequestSleep()
        {
            m_Owner.RequestSleep(true);
        }

        // 注册默认结束回调
        private void RegDefaultEndOfAction()
        {
            // Both events default to destroying the owner effect; callers may replace either
            // handler.
            onTimeout = DefaultEndOfAction;
            onCollision = DefaultEndOfAction;
        }
        private void DefaultEndOfAction(Vector3 pos)
        {
            m_Owner.DestroyEffect();
        }
    }
}
