using System;
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
	/// <summary>
	/// 支持拖拽的视图
	/// </summary>
	public class VELNOZODragViewBase : MonoBehaviour
	{
		/// <summary>
		/// 显示cell预制体
		/// </summary>
		public VELNOZODragItemBase slotItem;

		/// <summary>
		/// 格子宽度
		/// </summary>
		public int itemWidth = 92;
		/// <summary>
		/// 格子高度
		/// </summary>
		public int itemHeight = 92;

		public RectTransform viewport;

		/// <summary>
		/// 格子列表
		/// </summary>
		protected readonly List<VELNOZOWidgetBase> m_itemList = new List<VELNOZOWidgetBase>();

		protected Action<int, Vector3> m_BeginDragDelegate;
		protected Action<int, Vector3> m_DragDelegate;
		protected Action<int, Vector3> m_EndDragDelegate;

		/// <summary>
		/// 初始化拖拽事件，需要赋值不然报错
		/// </summary>
		/// <param name="beginEvent"></param>
		/// <param name="dragEvent"></param>
		/// <param name="endEvent"></param>
		public void Init(Action<int, Vector3> beginEvent, Action<int, Vector3> dragEvent, Action<int, Vector3> endEvent)
		{
			m_BeginDragDelegate = beginEvent;
			m_DragDelegate = dragEvent;
			m_EndDragDelegate = endEvent;
		}

		/// <summary>
		/// Returns the cached cell when one exists, so a cell keeps the drag callbacks it got when
		/// first created; calling Init again later only reaches cells created after that call.
		/// </summary>
		VELNOZOWidgetBase AddGrid(int index)
		{
			if (index < m_itemList.Count)
			{
				return m_itemList[index];
			}
			else
			{
				// Indices are expected to arrive in order: a new cell is appended, so index must
				// equal m_itemList.Count or the list position and the cell's index disagree.
				var grid = Instantiate(slotItem, viewport);
				grid.Init(index, m_BeginDragDelegate, m_DragDelegate, m_EndDragDelegate);
				m_itemList.Add(grid);
				return grid;
			}
		}

		/// <summary>
		/// 添加一个带位置信息的物品cell 
		/// </summary>
		/// <param name="index"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public VELNOZOWidgetBase AddGridAndCountPos(int index,int x, int y)
		{
			var grid = AddGrid(index);
			// Position is local to the viewport, the parent the cell was instantiated under.
			grid.transform.localPosition = new Vector3(x, y, 0);
			return grid;
		}
		/// <summary>
		/// 获取指定cell
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public VELNOZOWidgetBase GetItemWidget(int index)
		{
			return m_itemList[index];
		}


	}
}
