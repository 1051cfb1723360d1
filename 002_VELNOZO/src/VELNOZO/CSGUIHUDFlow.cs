/*
 * Pools and plays short animated UI pop-ups driven by AnimationCurves. UIHUDFlow.Create takes a
 * pooled IUIFlow for the prefab index, or instantiates the prefab, then calls OnSpwan and Play and
 * records the flow under its ID. UIFlowCurvesComponent advances normalized time in Update and
 * applies the curves. When it finishes, it returns itself through Recycle, which calls OnDespwan
 * and puts it back in the manager's pool. The manager also listens to its parent window's
 * visibility and recycles every active flow when the window is hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Sirenix.OdinInspector;

namespace VELNOZO
{
    public class UIFlowCurvesComponent : VELNOZOWidgetBase, IUIFlow
    {
        public CanvasGroup canvasCroup;
        public AnimationCurve canvasAlpha;
        public AnimationCurve rootScale;
        public AnimationCurve rootPosX;
        public AnimationCurve rootPosY;
        public AnimationCurve rootRotZ;
        protected Vector3 m_StartPos;
        protected Vector3 m_EndPos;
        protected float m_Duration = 1;
        protected float m_Time;
        protected float m_normalTime;
        private float NormalTime
        {
            get { return m_normalTime; }
            // The setter caches the transform if Awake has not run yet, then redraws at the new
            // time.
            set
            {
                if (m_Transform == null)
                {
                    m_Transform = transform;
                }
                m_normalTime = value;
                UpdateCurve(m_normalTime);
            }
        }
        protected float m_NormalScale = 1f;
        protected UIHUDFlow m_FlowMrg;
        protected int m_prefabIndex = 0;
        protected Transform m_Transform;
        protected bool m_update = false;
        protected int m_ID;
        protected Action<VELNOZOWidgetBase> m_OnDespwan;

        /// <summary>
        /// Curve values are lerp factors, not positions, and LerpUnclamped lets them overshoot.
        /// With start (100,200), offset (0,50) and rootPosY giving 0.5, y becomes 225; a value of
        /// 1.2 gives 260. z is kept from the current position, and a rootRotZ value of 0.25 turns
        /// the root 90 degrees.
        /// </summary>
        protected void UpdateCurve(float normalTime)
        {
            canvasCroup.alpha = canvasAlpha.Evaluate(normalTime);
            m_Transform.localScale = rootScale.Evaluate(normalTime) * Vector3.one * m_NormalScale;
            Vector3 pos = m_Transform.position;
            pos.x = Mathf.LerpUnclamped(m_StartPos.x, m_EndPos.x, rootPosX.Evaluate(normalTime));
            pos.y = Mathf.LerpUnclamped(m_StartPos.y, m_EndPos.y, rootPosY.Evaluate(normalTime));
            Vector3 rotation = m_Transform.eulerAngles;
            rotation.z = rootRotZ.Evaluate(normalTime) * 360;
            m_Transform.SetPositionAndRotation(pos, Quaternion.Euler(rotation));
        }

        void Awake()
        {
            m_Transform = transform;
        }

        /// <summary>
        /// With m_Duration 2, after 0.5 s the normalized time is 0.25. A duration of 0 or less goes
        /// straight to the end branch on the first Update, so no division by zero happens.
        /// </summary>
        void Update()
        {
            if (m_update)
            {
                m_Time += Time.deltaTime;
                if (m_Time < m_Duration)
                {
                    m_normalTime = m_Time / m_Duration;
                    UpdateCurve(m_normalTime);
                    return;
                }
                // The last frame is drawn at exactly 1, and m_update is cleared before OnComplete.
                // An overshooting m_Time therefore never evaluates past the curves' end, and
                // Update stops acting once the flow is recycled.
                m_normalTime = 1;
                m_update = false;
                UpdateCurve(m_normalTime);
                OnComplete();
            }
        }

        public void OnComplete()
        {
            Recycle();
        }

        public int GetID() { return m_ID; }

        /// <summary>
        /// normal multiplies every rootScale value, and the end position is startPos plus
        /// EndPosOffset. The first frame is drawn at time 0 at once, so the object shows its start
        /// pose before the next Update.
        /// </summary>
        public void Play(float normal, float duration, Vector3 startPos, Vector3 EndPosOffset)
        {
            m_update = true;
            m_Time = 0;
            m_normalTime = 0;
            m_NormalScale = normal;
            m_Duration = duration;
            m_StartPos = startPos;
            m_EndPos = startPos + EndPosOffset;
            m_Transform.position = m_StartPos;
            UpdateCurve(m_normalTime);
        }

        /// <summary>
        /// Only acts while playing: it jumps to the final pose and recycles. A finished or idle
        /// flow is left alone.
        /// </summary>
        public void Stop()
        {
            if (m_update)
            {
                m_normalTime = 1;
                UpdateCurve(1);
                OnComplete();
            }
        }


        /// <summary>
        /// IDs come from the static counter shared by all UIHUDFlow managers. SetAsLastSibling
        /// draws this flow above its siblings. onSpwanAction runs before the despawn callback is
        /// stored.
        /// </summary>
        public void OnSpwan(UIHUDFlow mgr, int typo, Action<VELNOZOWidgetBase> onSpwanAction, Action<VELNOZOWidgetBase> onDespwan)
        {
            m_FlowMrg = mgr;
            m_prefabIndex = typo;
            m_ID = UIHUDFlow.s_globalID++;
            gameObject.SetActive(true);
            m_Transform.SetAsLastSibling();
            if (onSpwanAction != null)
            {
                onSpwanAction(this);
            }
            m_OnDespwan = onDespwan;
        }

        /// <summary>
        /// Without a manager, as when the object was never spawned through Create, it is destroyed
        /// instead of pooled.
        /// </summary>
        public void Recycle()
        {
            if (m_FlowMrg != null)
            {
                OnDespwan();
                m_FlowMrg.Recycle(this);
            }
            else
            {
                Destroy(gameObject);
            }
        }

        public int GetPrefabType()
        {
            return m_prefabIndex;
        }

        /// <summary>
        /// Resets scale and deactivates, so the pooled object stays inert until its next OnSpwan.
        /// </summary>
        public void OnDespwan()
        {
            if (m_OnDespwan != null)
            {
                m_OnDespwan(this);
            }
            m_Transform.localScale = Vector3.one;
            gameObject.SetActive(false);
        }
    }

    public class UIHUDFlow : MonoBehaviour, IAttachComponent
    {
        public static int s_globalID = 0;
        public List<GameObject> prefabGameObjects = new List<GameObject>();
        public Lua.VELNOZOWindowLua parentWindowLua;
        /// <summary>
        /// Idle flows are keyed by prefab index; m_ActiveFlows keys playing flows by ID, so
        /// Stop(id) can find them.
        /// </summary>
        protected Dictionary<int, List<IUIFlow>> m_ObjPool = new Dictionary<int, List<IUIFlow>>();
        protected Dictionary<int, IUIFlow> m_ActiveFlows = new Dictionary<int, IUIFlow>();

        /// <summary>
        /// Keeps the visibility listener from being added twice, since both Awake and OnEnable
        /// register and both OnDisable and OnDestroy unregister.
        /// </summary>
        protected bool m_RegisterToParentWin = false;

        public void Awake()
        {
            RegisterListen();
        }

        public void OnDestroy()
        {
            UnRegisterListen();
        }

        void OnEnable()
        {
            RegisterListen();
        }

        void OnDisable()
        {
            UnRegisterListen();
        }

        /// <summary>
        /// Returns the flow's ID. It returns -1 when the index has neither a pooled object nor a
        /// prefab, or when the prefab lacks an IUIFlow. A pooled object is preferred over
        /// instantiating; stayTime becomes the play duration and dir the end offset.
        /// </summary>
        public int Create(int typo, float normal, float stayTime, Vector3 startPos, Vector3 dir, Action<VELNOZOWidgetBase> onSpwanAction, Action<VELNOZOWidgetBase> onDespawn = null)
        {
            List<IUIFlow> list;
            if (m_ObjPool.TryGetValue(typo, out list) && list.Count > 0)
            {
                IUIFlow f = AnoUtil.Pop(list);
                f.OnSpwan(this, typo, onSpwanAction, onDespawn);
                f.Play(normal, stayTime, startPos, dir);
                m_ActiveFlows.Add(f.GetID(), f);
                return f.GetID();
            }
            else if (typo >= 0 && typo < prefabGameObjects.Count)
            {
                GameObject flow = Instantiate(prefabGameObjects[typo]);
                flow.transform.SetParent(transform, false);
                IUIFlow f = flow.GetComponent<IUIFlow>();
                if (f != null)
                {
                    f.OnSpwan(this, typo, onSpwanAction, onDespawn);
                    f.Play(normal, stayTime, startPos, dir);
                    m_ActiveFlows.Add(f.GetID(), f);
                    return f.GetID();
                }
                else
                {
                    Debug.LogErrorFormat("VELNOZOFlow预制{0}上不存在对应脚本", typo);
                    return -1;
                }
                
            }
            else
            {
                Debug.LogErrorFormat("找不到飘字预制类型{0}", typo);
                return -1;
            }
        }

        public void Stop(int id)
        {
            IUIFlow flow;
            if (m_ActiveFlows.TryGetValue(id,out flow))
            {
                flow.Stop();
            }
        }

        /// <summary>
        /// Called by a flow after it completes; the pool list is created the first time a prefab
        /// index is returned.
        /// </summary>
        public void Recycle(IUIFlow objFlow)
        {
            m_ActiveFlows.Remove(objFlow.GetID());
            List<IUIFlow> list;
            if (m_ObjPool.TryGetValue(objFlow.GetPrefabType(), out list))
            {
                list.Add(objFlow);
            }
            else
            {
                list = new List<IUIFlow>(4);
                list.Add(objFlow);
                m_ObjPool.Add(objFlow.GetPrefabType(), list);
            }
        }

        /// <summary>
        /// Hides the active flows, returns them to their pools and clears the table, so Create
        /// reuses them later.
        /// </summary>
        public void RecycleAll()
        {
            // Iterates a copy because Recycle removes entries from m_ActiveFlows during the loop.
            foreach(var f in new List<IUIFlow>(m_ActiveFlows.Values))
            {
                f.OnDespwan();
                Recycle(f);
            }
            m_ActiveFlows.Clear();
        }

        /// <summary>
        /// Hooked to the parent window's visibility events: showing the window does nothing, hiding
        /// it recycles all flows.
        /// </summary>
        public void SetAttachActive(bool active)
        {
            if (!active)
            {
                RecycleAll();
            }
		}

        public void RegisterListen()
        {
            if (!m_RegisterToParentWin && parentWindowLua != null)
            {
                m_RegisterToParentWin = true;
                parentWindowLua.AddVisibleEventListener(SetAttachActive);
            }
        }

        public void UnRegisterListen()
        {
            if (m_RegisterToParentWin && parentWindowLua != null)
            {
                m_RegisterToParentWin = false;
                parentWindowLua.RemoveVisibleEventListen(SetAttachActive);
            }
        }
    }
}
