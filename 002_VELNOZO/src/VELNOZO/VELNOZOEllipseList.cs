/*
 * Places a fixed set of item instances on an ellipse and rotates them with one scroll value,
 * m_Scroll_x; a change of 2 turns the ring once. Each frame, Update moves that value by drag
 * inertia, auto-circling or a timed tween, and then EllipsePosition positions every item. It also
 * sets each item's scale, alpha and front or back parent from its vertical position. Drag handlers
 * map pointer travel onto the scroll value and start inertia on release. JumpToIndex and
 * ScrollToIndex set the value or tween it toward an item index. IntializeEditor clears old
 * children and then builds the items.
 */
namespace VELNOZO
{
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.UI;
	using UnityEngine.EventSystems;

	public class VELNOZOEllipseList : MonoBehaviour, IBeginDragHandler,IDragHandler,IEndDragHandler 
	{
		/// <summary>
		/// parentID is -1 before the first layout, 0 under the back node and 1 under the front
		/// node. Reparent uses it so SetParent runs only when an item crosses the baseline.
		/// </summary>
		protected class ListItem
		{
			public CanvasGroup canvasGroup;
			public RectTransform rectTransform;
			public int parentID = -1;
		}

		/// <summary>
		/// The scale and alpha curves are sampled at depth y / height, which lies from -1 at the
		/// bottom of the ellipse to 1 at the top.
		/// </summary>
		public AnimationCurve m_ScaleCurve = AnimationCurve.EaseInOut(1f, 0.6f, -1f, 1f);
		public AnimationCurve m_AlphaCurve = AnimationCurve.EaseInOut(-1f, 1f, 1f, 0.3f);
		public AnimationCurve m_MoveCurve = AnimationCurve.Linear(0,0,1,1);
		public float m_MoveTime = 1.0f;
		public AnimationCurve m_JumpCurve = AnimationCurve.Linear(0,0,1,1);

		public RectTransform m_BackParentNode;
		public RectTransform m_FrontParentNode;
		public GameObject m_Prefab;

		public float m_TouchSpeed = 1;
		public float m_Width;
		public float m_Height;
		public int m_CreateCount;
		public float m_Scroll_x = 0;
		[Range(-1, 1)]
		public float m_ReparentBaseLine;
		protected float m_CurTime = 0;
		protected List<ListItem> m_ListItems = new List<ListItem>();

		protected int m_Direction = 1;
		protected float m_SelectCallBackTime = -1;
		protected float m_TweenTime = 0.3f;
		private float m_ScrollDur = -1;
		private float m_ScrollFixDur = -1;
		 
		public float AutoCircleSpeed = 0.1f;
		public bool IsAutoCircle = false;
		protected float m_AutoTime = 0;
		public GameObject GetItemByIndex(int index)
		{
			// Indexes are 1-based. An index of 0 or above the item count throws from the list
			// indexer.
			if (m_ListItems[index-1] == null)
			{
				return null;
			}

			return m_ListItems[index-1].rectTransform.gameObject;
		}

		public VELNOZOWidgetBase GetItemWidgetByIndex(int index)
		{
			GameObject go = GetItemByIndex(index);
			if (go != null)
			{
				return go.GetComponent<VELNOZOWidgetBase>();
			}

			return null;
		}

		public void JumpToIndex(int index)
		{
			if (index < 1 || index > m_CreateCount)
				return;

			if (onJumpStart != null)
			{
				onJumpStart.Invoke();
			}

			StopAutoMove();
			// Puts item index-1 at angle 1.5π, the bottom centre of the ellipse. With 5 items,
			// index 3 gives 2 - 2*2/5 = 1.2, and item 2's angle becomes (1.2-0.5)π + 2π*2/5 =
			// 1.5π.
			m_Scroll_x = 2.0f - 2.0f * ((float)(index-1) / (float)m_CreateCount);
		}

		public void ScrollToIndex(int index,int circle,int direction, float time)
		{
			if (index < 1 || index > m_CreateCount)
				return;

			StopAutoMove();
			if (onJumpStart != null)
			{
				onJumpStart.Invoke();
			}
			
			

			float myData = 0;
			float pos_data = m_Scroll_x;
			// C# % keeps the sign, so round_other is the scroll value truncated toward zero to
			// whole turns.
			var round_data = m_Scroll_x % 2.0f;
			var round_other = m_Scroll_x - round_data;
			if (direction < 0)
			{
				// Backward target is the whole turns plus extra circles plus the index position.
				// With 5 items, index 3, circle 1 and scroll 0.7, the target is 0 + 0 + 2*3/5 =
				// 1.2, the same place JumpToIndex uses.
				myData = round_other + ( (circle-1) * 2 )+2f*(m_CreateCount-index+1)/m_CreateCount;

				// Going backward must end above the current position, else the target is pushed
				// one turn on.
				if (myData <= m_Scroll_x)
				{
					myData = myData + 2;
				}
			}
			else
			{
				// The forward target for the same case is 0 - 2*2/5 = -0.8, which differs from 1.2
				// by exactly one turn. Each extra circle adds another full turn.
				myData = round_other - ((circle - 1) * 2 + 2f * (index - 1) / m_CreateCount);

				// Forward scrolling likewise must end below the current position.
				if (myData >= m_Scroll_x)
				{
					myData = myData - 2;
				}
			}

			pos_start = new Vector3(pos_data, 0f, 0f);
			pos_end = new Vector3(myData, 0f, 0f);

			// Starts the tween in Update, which runs m_ScrollDur from 0 to time and then fires
			// onJumpEnd.
			m_ScrollDur = 0f;
			m_ScrollFixDur = time;

		}

		/// <summary>
		/// 动画滚动效果时间
		/// </summary>
		/// <param name="time"></param>
		public void SetTweenEndTime(float time)
		{
			m_TweenTime = time;
		}

		/// <summary>
		/// 滚动到最中心位置的时间
		/// </summary>
		/// <param name="time"></param>
		public void SetSelectCBTime(float time)
		{
			m_SelectCallBackTime = time;
		}

		/// <summary>
		/// 取消滚动到最中心位置的时间
		/// </summary>
		public void CancelSelectCBTime()
		{
			m_SelectCallBackTime = -1;
		}


		/// <summary>
		/// 停止滚动
		/// </summary>
		public void StopAutoMove()
		{
			// CancelInvoke drops a pending EndAutoScroll, so onScrollSelect will not fire for the
			// interrupted fling. Inertia, tween, direction and auto-circling are reset too.
			CancelInvoke();
			m_CurTime = 0;

			m_ScrollDur = -1;
			m_ScrollFixDur = -1;
			m_Direction = 1;
			IsAutoCircle = false;

        }

		protected PointerEventData m_TouchData = null;
		public PointerEventData GetNowTouchData()
		{
			return m_TouchData;
		}

		#region can override
		public void IntializeEditor()
		{
			// Clears first so the rebuild does not stack new copies on old ones.
			CleanupEditor();
			CreateItemListEditor();
			EllipsePosition(m_Scroll_x, m_Width, m_Height);
		}

		protected virtual void CreateItemListEditor()
		{
			m_ListItems.Clear();
			for (int i = 0; i < m_CreateCount; ++i)
			{
				// Created without a parent. The first layout sees parentID -1 and moves each item
				// under the front or back node.
				GameObject go = GameObject.Instantiate(m_Prefab);
                
                var cg=go.GetComponent<CanvasGroup>();
                if(cg==null)
                cg = go.gameObject.AddComponent<CanvasGroup>();

				ListItem item = new ListItem
				{
					rectTransform = go.transform as RectTransform,
					canvasGroup = cg
				};

				m_ListItems.Add(item);
			}

			for (int i = 0; i < m_ListItems.Count; ++i)
			{
				m_ListItems[i].rectTransform.gameObject.SetActive(true);
			}
		}

		protected virtual void CleanupEditor()
		{
			List<GameObject> listgo = new List<GameObject>();
			foreach (var item in m_ListItems)
			{
				listgo.Add(item.rectTransform.gameObject);
			}

			// Also collects children of both parent nodes that the list does not track.
			// DestroyImmediate empties the nodes at once rather than at the end of the frame.
			for (int i = 0; i < m_BackParentNode.childCount; ++i)
			{
				listgo.Add(m_BackParentNode.GetChild(i).gameObject);
			}
			for (int i = 0; i < m_FrontParentNode.childCount; ++i)
			{
				listgo.Add(m_FrontParentNode.GetChild(i).gameObject);
			}

			foreach (var go in listgo)
			{
			if (go)
				{
					DestroyImmediate(go);
			}
			}
		}

		protected void Reparent(float depth ,ListItem item,RectTransform ret)
		{
			// Depth below the baseline means lower on the ellipse, so the item goes in front. With
			// baseline 0, an item moving from y > 0 to y < 0 is reparented once to the front node.
			if (depth < m_ReparentBaseLine)
			{
				if (item.parentID == -1||item.parentID ==0)
				{
					item.parentID = 1;
					ret.SetParent(m_FrontParentNode);
				}
			}
			else
			{
				if (item.parentID == -1 || item.parentID == 1)
				{
					item.parentID = 0;
					ret.SetParent(m_BackParentNode);
				}
			}
		}

		protected virtual void UpdateListItem(int i, float x, float y, float width, float height)
		{
			ListItem item = m_ListItems[i];

			var depth = y / height;			
			float ratio = m_ScaleCurve.Evaluate(depth);

			RectTransform ret = item.rectTransform;
			ret.anchoredPosition = new Vector2(x, y);
			// Zeroes local z after the anchored position has been set.
			ret.localPosition = new Vector3(ret.localPosition.x, ret.localPosition.y, 0);
			ret.localScale = new Vector3(ratio, ratio, ratio);

			item.canvasGroup.alpha = m_AlphaCurve.Evaluate(depth);

			Reparent(depth, item, ret);
		}

		protected virtual void EllipsePosition(float t,float width,float height)
		{
			float start = (t - 0.5f) * Mathf.PI;

			for (int i = 0; i < m_ListItems.Count; i++)
			{
				// Items are spaced 2π/N apart, which is a quarter turn each when there are 4
				// items.
				float rad = start + (float)i / (float)m_ListItems.Count * twoPI;
				float x = width * Mathf.Cos(rad);
				float y = height * Mathf.Sin(rad);
				UpdateListItem(i, x, y, width, height);
			}
		}
		#endregion

		#region 拖曳事件
		[System.Serializable]
		public class OnScrollSelectHandler : UnityEvent { }
		[System.Serializable]
		public class OnDragBeginHandler : UnityEvent { }
		[System.Serializable]
		public class OnDragHandler : UnityEvent { }
		[System.Serializable]
		public class OnDragEndHandler : UnityEvent { }
		[System.Serializable]
		public class OnStopEndHandler : UnityEvent { }
		[System.Serializable]
		public class OnStartHandler : UnityEvent { }

		public OnScrollSelectHandler onScrollSelect = new OnScrollSelectHandler();
		public OnDragBeginHandler onDragBegin = new OnDragBeginHandler();
		public OnDragHandler onDrag = new OnDragHandler();
		public OnDragEndHandler onDragEnd = new OnDragEndHandler();
		public OnStopEndHandler onJumpEnd = new OnStopEndHandler();
		public OnStartHandler onJumpStart = new OnStartHandler();

		void EndAutoScroll()
		{
			onScrollSelect.Invoke();
		}
        
		void IBeginDragHandler.OnBeginDrag(PointerEventData eventData)
		{
			IsAutoCircle = false;
			m_TouchData = eventData;

			m_CurTime = 0;
			m_ScrollDur = -1;
			m_ScrollFixDur = -1;
			m_Drag_x = m_Scroll_x;
			CancelInvoke();

			onDragBegin.Invoke();
		}
		private float m_Drag_x;
		private float m_Draging_x;
		/// <summary>
		/// 拖动中
		/// </summary>
		/// <param name="eventData"></param>
		void IDragHandler.OnDrag(PointerEventData eventData)
		{
			m_TouchData = eventData;

			// Scroll follows total travel since press. A 1000-pixel drag at m_TouchSpeed 1 adds
			// 1.0, which is half a turn.
			m_Scroll_x = m_Drag_x + (eventData.position.x - eventData.pressPosition.x) * m_TouchSpeed * 0.001f;
			// Keeps the last drag x so OnEndDrag measures only the movement after the final drag
			// event.
			m_Draging_x = eventData.position.x;

			onDrag.Invoke();
		}

		void IEndDragHandler.OnEndDrag(PointerEventData eventData)
		{
			m_TouchData = eventData;

			// A release more than 10 pixels beyond the last drag position starts inertia in that
			// direction for m_MoveTime. onScrollSelect then fires after m_SelectCallBackTime, or
			// after m_MoveTime when that is unset. Smaller movement selects immediately.
			if (eventData.position.x - m_Draging_x > 10)
			{
				m_CurTime = m_MoveTime;
				m_Direction = 1;
				Invoke("EndAutoScroll", m_SelectCallBackTime > 0 ? m_SelectCallBackTime : m_MoveTime);
			}
			else if (eventData.position.x - m_Draging_x < -10)
			{
				m_CurTime = m_MoveTime;
				m_Direction = -1;
				Invoke("EndAutoScroll", m_SelectCallBackTime > 0 ? m_SelectCallBackTime : m_MoveTime);
			}
			else
			{
				EndAutoScroll();
			}
			onDragEnd.Invoke();


			// Cleared so GetNowTouchData returns null outside a drag.
			m_TouchData = null;
		}
		#endregion






		private Vector3 pos_start;
		private Vector3 pos_end;
		protected const float twoPI = Mathf.PI * 2;
		void Start()
		{
            
		}

		void Update()
		{
			if (IsAutoCircle == false)
			{
				if (m_CurTime > 0)
				{
					// Speed is the move curve at the remaining fraction of m_MoveTime. m_CurTime
					// drops by 0.02 per frame regardless of frame time, so m_MoveTime 1 lasts 50
					// frames.
					float ratio = m_MoveCurve.Evaluate(m_CurTime / m_MoveTime);
					m_Scroll_x += ratio * m_Direction * Time.deltaTime;
					m_CurTime -= 0.02f;
				}
			}
			else
			{
				
				if (AutoCircleSpeed > 0)
				{
					m_Scroll_x += AutoCircleSpeed * m_Direction * Time.deltaTime;
				}
			}


			// The tween writes m_Scroll_x after inertia and auto-circling, so it overrides them
			// for that frame.
			if (m_ScrollFixDur>0 && m_ScrollDur<= m_ScrollFixDur)
			{
				m_ScrollDur += Time.deltaTime;
				var p = Vector3.Lerp(pos_start, pos_end, m_JumpCurve.Evaluate(m_ScrollDur / m_ScrollFixDur));
				m_Scroll_x = p.x;
			}
			else
			{
				// Fires onJumpEnd on the first frame past the tween's duration. Resetting both
				// values to -1 keeps it from firing again.
				if (m_ScrollFixDur > 0)
				{
					// 跳转结束
					onJumpEnd.Invoke();
				}
				m_ScrollFixDur = -1;
				m_ScrollDur = -1;
				
			}

			EllipsePosition(m_Scroll_x, m_Width, m_Height);
		}
	}
}
