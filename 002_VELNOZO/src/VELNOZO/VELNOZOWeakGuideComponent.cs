/*
 * Reports this UI element to PlayerInput as a weak-guide target while it is active in the
 * hierarchy with non-zero world scale, and withdraws it otherwise. Init caches the RectTransform,
 * the parent window and the parent canvas sorting, then subscribes to the window's visibility
 * event. OnEnable, OnDisable, that event and a per-frame scale check all route through SendChange,
 * which forwards only changes of state. Clicks forward the id.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Framework;
using Lua;
namespace VELNOZO
{
	public class VELNOZOWeakGuideComponent : MonoBehaviour, IPointerClickHandler
	{
	    [SerializeField] public string id = "";
        public bool HasWinlua = true;
		public VELNOZOWindowLua m_Window;
		protected RectTransform mRectTransform;

		/// <summary>
		/// Last CanAddGuide result seen by UpdateScale; starts false, so the first visible frame
		/// triggers a report.
		/// </summary>
		private bool mLastState = false;
		/// <summary>
		/// True while PlayerInput holds a "shown" report for this id, so repeated true or false
		/// calls send nothing.
		/// </summary>
		private bool sendFlag = false;

		private int m_sortingLayerID;
		private int m_sortingOrder;
		private bool m_IsAddListener = false;

        public void InitDefaultID()
        {
            InitAttribute();
            InitComponentId();
        }
		void Awake()
		{
            InitAttribute();
            AddListener();
		}
        void Start()
        {
        }

        void Update()
		{
			UpdateScale();
		}

		void OnEnable()
		{
			if(CanAddGuide())
				SendChange(true);
			else
				SendChange(false);
		}

		void OnDisable()
		{
			SendChange(false);
		}

		void OnDestroy()
		{
			if (m_IsAddListener && m_Window != null && m_Window.m_OnVisible != null)
				m_Window.m_OnVisible.RemoveListener(OnVisible);
		}

		public void SetComponentId(string _id)
		{
            InitAttribute();
            if (id == _id)
				return;

			// Withdraws under the old id before switching, so PlayerInput is not left holding a
			// report for the old id.
			OnVisible(false);
			id = _id;
			OnVisible(true);

			// Guarded by m_IsAddListener, so calling this again after Awake never subscribes
			// twice.
			AddListener();
		}

		private void AddListener()
		{
			if (m_Window && !m_IsAddListener)
			{
				m_IsAddListener = true;
				if (m_Window.m_OnVisible == null)
					m_Window.m_OnVisible = new VELNOZOWindowBase.VisibleEvent();
				m_Window.m_OnVisible.AddListener(OnVisible);
			}
				

		}
		private void OnVisible(bool flag)
		{
			if (flag && CanAddGuide())
				SendChange(true);
			else
				SendChange(false);
		}
		private void SendChange(bool flag)
		{
			if (flag)
			{
				if (!sendFlag)
				{
					sendFlag = true;
					if (PlayerInput.Instance)
					{
						PlayerInput.Instance.onWeakGuideChange(id, true, mRectTransform,m_sortingLayerID,m_sortingOrder);
					}
				}
			}
			else
			{
				if (sendFlag)
				{
					sendFlag = false;
					if (PlayerInput.Instance)
					{
						PlayerInput.Instance.onWeakGuideChange(id, false, null, m_sortingLayerID, m_sortingOrder);
					}
				}
			}
		}

		protected void UpdateScale()
		{
			var flag = CanAddGuide();
			// Only transitions reach OnVisible: scale going from 0 to 1 sends one report, not one
			// per frame.
			if (flag == mLastState)
				return;
            mLastState = flag;
			OnVisible(flag);
		}

		protected void InitComponentId()
		{

		}
       
        protected void InitAttribute()
        {
            if (mRectTransform == null)
				mRectTransform = GetComponent<RectTransform>();
            if (HasWinlua && m_Window == null)
				m_Window = GetComponentInParent<VELNOZOWindowLua>();

			// Sorting values are read only when this runs, so later canvas changes are not
			// reflected in reports.
			var canvas = mRectTransform.GetComponentInParent<Canvas>();
			if (canvas != null)
			{
				m_sortingLayerID = canvas.sortingLayerID;
				m_sortingOrder = canvas.sortingOrder;
			}
			else
			{
				m_sortingLayerID = -1;
				m_sortingOrder = -999;
			}
		}

		protected bool CanAddGuide()
		{
			if (mRectTransform == null)
				return false;

            var scl = mRectTransform.lossyScale;
            // A zero x or y world scale counts as hidden even while the object is active.
            return gameObject.activeInHierarchy && scl.x != 0 && scl.y != 0;
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			PlayerInput.Instance.onWeakGuideClick(id);
		}
	}
}
