/*
 * Marks a UI element as a guide target addressed by its id, and keeps it registered with
 * NewBieManager only while it is really showing. Registration changes come from
 * OnEnable/OnDisable, from the parent window's m_OnVisible event through OnVisible, from
 * SetComponentId, and from a per-frame poll in Update that compares current visibility with
 * mComponentStatus. Showing means a RectTransform exists, the object is active in the hierarchy,
 * lossy scale is nonzero on x and y, and InCameraView finds part of it on screen. Sorting changes
 * are delegated to a NewBieTopUIComponent that is added on demand.
 */
using VELNOZO;
using Lua;
using Common;
using DG.Tweening;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Framework
{
    /// <summary>
    /// 新手引导目标组件
    /// </summary>
    public class NewBieComponent : MonoBehaviour
    {
        /// <summary>
        /// Key under which NewBieManager stores this component; with an empty id the manager
        /// ignores both add and remove, so the component is never registered.
        /// </summary>
        [SerializeField] public string id = "";
        /// <summary>
        /// Window whose m_OnVisible event drives OnVisible; when HasWinlua is true and this is
        /// unset, InitAttribute looks for it in the parents.
        /// </summary>
        public VELNOZOWindowLua m_Window;
        public bool HasWinlua = true;
        protected RectTransform mRectTransform;
        /// <summary>
        /// Reused buffer for GetWorldCorners, which fills the corners clockwise from bottom-left,
        /// so index 0 is bottom-left and index 2 is top-right.
        /// </summary>
        protected Vector3[] mLocalCorners = new Vector3[4];
        public GameObject Target
        {
            get
            {
                return gameObject;
            }
        }

        /// <summary>
        /// InitComponentId has an empty body, so this only resolves the RectTransform and the
        /// window.
        /// </summary>
        public void InitDefaultID()
        {
            InitAttribute();
            InitComponentId();
        }

        /// <summary>
        /// Raises this element into the fixed layer and order held in testLayer and testOrder.
        /// </summary>
        public void SetSortingTest()
        {
            SetSortingGroup(testLayer, testOrder);
        }

        public void ResetSortingTest()
        {
            ResetSortingGroup();
        }

        string testLayer = "UITopModel";
        int testOrder = 2001;
        // Use this for initialization
        void Awake()
        {
            // Cached for InCameraView; with no Canvas in the parents, the element counts as always
            // in view.
            m_Canvas = this.GetComponentInParent<Canvas>();
            InitAttribute();
            // Does nothing if no window was found, so window visibility then never reaches
            // OnVisible.
            AddListener();
        }

        void Start()
        {
        }
        // Update is called once per frame
        void Update()
        {
            // Polling catches changes that raise no event, such as a scale tween to zero or
            // scrolling off screen.
            CheckVisable();
        }

        void OnEnable()
        {
            // A true request registers only if CanAddNewBie passes; otherwise the component is
            // unregistered.
            FreshNewBieComponentStatus(true);
        }

        void OnDisable()
        {
            FreshNewBieComponentStatus(false);
        }

        void OnDestroy()
        {
            RemoveListener();
        }

        /// <summary>
        /// Ensures OnVisible is attached to the window at most once and detached only if it was
        /// attached.
        /// </summary>
        bool m_IsAddListener = false;
        /// <summary>
        /// Re-keys the registration; the same id returns early, and an empty id also detaches the
        /// window listener.
        /// </summary>
        public void SetComponentId(string _id)
        {
            InitAttribute();
            if (this.id == _id)
                return;
            // Must run before the id changes, because the manager removes by cmp.id; otherwise the
            // old key would stay registered.
            FreshNewBieComponentStatus(false);
            this.id = _id;
            if (string.IsNullOrEmpty(_id))
                RemoveListener();
            else
            {
                FreshNewBieComponentStatus(true);
                AddListener();
            }
        }

        void AddListener()
        {
            if (m_Window == null)
                return;
            if (m_IsAddListener)
                return;
            m_IsAddListener = true;
            // The window may not have an event yet, so one is created before subscribing.
            if (m_Window.m_OnVisible == null)
            {
                m_Window.m_OnVisible = new VELNOZOWindowBase.VisibleEvent();
            }
            m_Window.m_OnVisible.AddListener(OnVisible);
        }

        void RemoveListener()
        {
            if (m_IsAddListener == false)
                return;
            m_IsAddListener = false;
            if (m_Window.m_OnVisible == null)
            {
                m_Window.m_OnVisible = new VELNOZOWindowBase.VisibleEvent();
            }
            m_Window.m_OnVisible.RemoveListener(OnVisible);
        }

        /// <summary>
        /// Last registration state sent to the manager; CheckVisable calls the manager only when
        /// the computed state differs from this.
        /// </summary>
        bool mComponentStatus = false;

        // Lua通知相关

        bool FreshNewBieComponentStatus(bool flag)
        {
            if (flag && !CanAddNewBie())
            {
                flag = false;
            }
            SetNewBieComponentStatus(flag);
            return flag;
        }

        void SetNewBieComponentStatus(bool flag)
        {
            mComponentStatus = flag;
            if (flag)
                NewBieManager.Instance.AddNewBieComponent(this);
            else
                NewBieManager.Instance.RemoveNewBieComponent(this);
        }

        /// <summary>
        /// Window hidden unregisters; window shown registers only if the element itself is showing.
        /// </summary>
        void OnVisible(bool flag)
        {
            FreshNewBieComponentStatus(flag);
        }

        // 以下为界面显示条件的处理
        protected void CheckVisable()
        {
            bool flag = false;
            if (mRectTransform == null)
            {
                flag = false;
            }
            else
            {
                Vector2 lossyScale = mRectTransform.lossyScale;
                if (!gameObject.activeInHierarchy || lossyScale.x == 0 || lossyScale.y == 0)
                {
                    flag = false;
                }
                else
                {
                    flag = InCameraView();
                }
            }
            if (flag == mComponentStatus)
                return;
            mComponentStatus = flag;
            SetNewBieComponentStatus(flag);
        }

        protected void InitComponentId()
        {
        }

        /// <summary>
        /// Fills only fields that are still null, so repeated calls keep the values already found.
        /// </summary>
        protected void InitAttribute()
        {
            if (mRectTransform == null)
            {
                mRectTransform = GetComponent<RectTransform>();
            }
            if (HasWinlua && m_Window == null)
            {
                m_Window = this.GetComponentInParent<VELNOZOWindowLua>();
            }
        }

        protected bool CanAddNewBie()
        {
            if (mRectTransform == null)
            {
                return false;
            }
            var scale = mRectTransform.lossyScale;
            if (!gameObject.activeInHierarchy || scale.x == 0 || scale.y == 0)
            {
                return false;
            }
            return InCameraView();
        }

        /// <summary>
        /// Diagnostic codes: -1 means no RectTransform, -2 inactive, -3 zero scale, -4 off screen,
        /// and 0 visible. Inactivity is reported before scale.
        /// </summary>
        protected int GetComponentStatus()
        {
            if (mRectTransform == null)
            {
                return -1;
            }
            var scale = mRectTransform.lossyScale;
            if (!gameObject.activeInHierarchy || scale.x == 0 || scale.y == 0)
            {
                if (!gameObject.activeInHierarchy)
                {
                    return -2;
                }
                else
                {
                    return -3;
                }
            }
            if (!InCameraView())
            {
                return -4;
            }
            return 0;
        }

        /// <summary>
        /// Projects the bottom-left and top-right corners through the canvas camera and tests them
        /// against the screen rectangle from 0,0 to width,height. Example: on a 1920x1080 screen
        /// with corners at (-100,500) and (200,700), the left corner fails on x, but the right
        /// corner is inside, so the result is true.
        /// </summary>
        protected bool InCameraView()
        {
            if (m_Canvas == null)
                return true;
            mRectTransform.GetWorldCorners(mLocalCorners);
            Vector2 srcRight = new Vector2(Screen.width, Screen.height);

            Vector2 resPosLeft = RectTransformUtility.WorldToScreenPoint(m_Canvas.worldCamera, mLocalCorners[0]);
            if (resPosLeft.x >= 0 && resPosLeft.x <= srcRight.x && resPosLeft.y >= 0 && resPosLeft.y <= srcRight.y)
                return true;

            Vector2 resPosRight = RectTransformUtility.WorldToScreenPoint(m_Canvas.worldCamera, mLocalCorners[2]);
            if (resPosRight.x >= 0 && resPosRight.x <= srcRight.x && resPosRight.y >= 0 && resPosRight.y <= srcRight.y)
                return true;
            // These two tests are the top-left corner (left x, right y) and the bottom-right
            // corner (right x, left y), for when only those corners are on screen.
            if (resPosLeft.x >= 0 && resPosLeft.x <= srcRight.x && resPosRight.y >= 0 && resPosRight.y <= srcRight.y)
                return true;
            if (resPosRight.x >= 0 && resPosRight.x <= srcRight.x && resPosLeft.y >= 0 && resPosLeft.y <= srcRight.y)
                return true;

            if (resPosLeft.x <= 0 && resPosRight.x > 0 && resPosLeft.y > 0 && resPosRight.y <= 0)
                return true;
            if (resPosLeft.x <= srcRight.x && resPosRight.x > srcRight.x && resPosLeft.y > srcRight.y && resPosRight.y <= srcRight.y)
                return true;

            // Catches a rect larger than the screen, whose corners all lie outside but whose pivot
            // position is on screen.
            Vector2 resPosCenter = RectTransformUtility.WorldToScreenPoint(m_Canvas.worldCamera, transform.position);
            if (resPosCenter.x >= 0 && resPosCenter.x <= srcRight.x && resPosCenter.y >= 0 && resPosCenter.y <= srcRight.y)
                return true;
            return false;
        }

        protected Canvas m_Canvas;
        protected bool m_Visiable = false;
        // 针对界面内的排序处理
        protected NewBieTopUIComponent m_TopComponent;
        /// <summary>
        /// Reuses an existing NewBieTopUIComponent before adding one, so repeated calls do not
        /// stack components.
        /// </summary>
        private void InitTopComponent()
        {
            if (m_TopComponent == null)
            {
                m_TopComponent = gameObject.GetComponent<NewBieTopUIComponent>();
            }
            if (m_TopComponent == null)
            {
                m_TopComponent = gameObject.AddComponent<NewBieTopUIComponent>();
            }
        }

        public void SetSortingGroup(string sortName, int order)
        {
            InitTopComponent();
            m_TopComponent?.SetSortingGroup(this.transform, sortName, order);
        }

        /// <summary>
        /// If SetSortingGroup never ran, no top component is cached and nothing happens.
        /// </summary>
        public void ResetSortingGroup()
        {
            m_TopComponent?.ResetSortingGroup();
        }
    }
}
