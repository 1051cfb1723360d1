/*
 * Orders UI canvases by the positions of their objects along an axis, recomputing every frame.
 * VELNOZOSortInOrderByPosition finds a parent canvas in Awake. It attaches or reuses a
 * VELNOZOSortingInOrder on each listed object and gives it the parent's layer and order, plus its
 * list position. Every Update measures each object's distance from the parent along SortAxis, then
 * sorts by that distance with list position breaking ties. It then assigns sorting orders in steps
 * of unitOffset above the parent's order. Each VELNOZOSortingInOrder can drive several canvases.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Lua;
namespace VELNOZO
{
    public class VELNOZOSortingInOrder : MonoBehaviour
    {
        /// <summary>
        /// If this list is left empty, Awake fills it with the object's own Canvas, adding one when
        /// none exists.
        /// </summary>
        public List<Canvas> canvas = new List<Canvas>();
        public RectTransform rectTransform;
        public float distance;
        // 增加的额外order值，按加入的顺序递增，在distance相等时作为比较条件
        public int addOrder;
        /// <summary>
        /// With the default of 0, UpdateOrder gives every canvas in the list the same order,
        /// although Init had spaced them one apart.
        /// </summary>
        public int unitOffset = 0;
        void Awake()
        {
            if (canvas.Count == 0)
            {
                Canvas c = GetComponent<Canvas>();
                if (c == null)
                {
                    c = gameObject.AddComponent<Canvas>();
                }
                canvas.Add(c);
            }
            rectTransform = GetComponent<RectTransform>();
        }
        /// <summary>
        /// Enables overrideSorting so each canvas sorts apart from its parent, and numbers the
        /// canvases from sortingOrder upward by 1. The order argument is kept as the tie-breaker.
        /// </summary>
        public void Init(string sortingLayer, int sortingOrder, int order)
        {
            addOrder = order;
            for (int i = 0; i < canvas.Count; ++i)
            {
                Canvas c = canvas[i];
                c.overrideSorting = true;
                c.sortingLayerName = sortingLayer;
                c.sortingOrder = sortingOrder + i;
            }
        }
        /// <summary>
        /// Converts the rect's local lower-left corner to world space, so the measurement follows
        /// the object's bottom edge rather than its pivot.
        /// </summary>
        public Vector3 GetLeftButton()
        {
            Rect r = rectTransform.rect;
            // 取到矩阵的左下点
            Vector3 p = new Vector3(r.min.x, r.min.y, 0);
            // 利用当前transform转换到世界坐标
            return this.rectTransform.localToWorldMatrix.MultiplyPoint(p);
        }

        public void UpdateDistance(RectTransform rect, Vector3 sortAxis)
        {
            Vector3 bottom = GetLeftButton();
            // 计算点积
            Vector3 delta = rect.position - bottom;
            // Dot product of the vector from this object's lower-left corner to rect's position
            // with sortAxis. For example, with sortAxis up, rect at y 100 and the bottom at y 40,
            // the distance is 60; a lower object gets a larger distance.
            distance = delta.x * sortAxis.x
                + delta.y * sortAxis.y
                + delta.z * sortAxis.z;
        }
        public void UpdateOrder(int order)
        {
            for (int i = 0; i < canvas.Count; ++i)
            {
                // Canvas i gets order plus i times unitOffset; for example, order 12 with
                // unitOffset 1 gives 12, 13 and 14.
                canvas[i].sortingOrder = order+i* unitOffset;
            }
        }
        /// <summary>
        /// Ascending by distance, then by addOrder. Equal distances therefore keep their list order
        /// from frame to frame, even though List.Sort itself is not stable.
        /// </summary>
        public static int Comparision(VELNOZOSortingInOrder a, VELNOZOSortingInOrder b)
        {
            int ret = a.distance.CompareTo(b.distance);
            // 当distance相等时，按添加的顺序进行比较
            if (ret == 0)
            {
                return a.addOrder.CompareTo(b.addOrder);
            }
            return ret;
        }
    }
    /// <summary>
    /// 根据坐标轴，按照物体在该坐标轴上的距离来自动设置Canvas的Order
    /// </summary>
    public class VELNOZOSortInOrderByPosition : MonoBehaviour
    {
        public int orderOffset = 0;
        public int unitOffset = 2;
        public Vector3 SortAxis = Vector3.up;
        public List<GameObject> sortGameObjects = new List<GameObject>();
        protected List<VELNOZOSortingInOrder> m_SortInOrderPairs=new List<VELNOZOSortingInOrder>();
        protected RectTransform m_Transform;
        protected Canvas m_Canvas;
        protected int parentOrder;
        void Awake()
        {
            m_Transform = gameObject.GetComponent<RectTransform>();
            m_Canvas = gameObject.GetComponent<Canvas>();
            if (m_Canvas == null)
            {
                // Without a Canvas on this object, the canvas comes from VELNOZOManager for the
                // VELNOZOWindowLua on the same object. If neither exists, Init logs an error and
                // no objects are sorted.
                var window = GetComponent<VELNOZOWindowLua>();
                if(window!= null)
                    m_Canvas = VELNOZOManager.Instance.GetRenderLayerName(window,window.CanvasIndex);
            }
            Init();
        }
        void Init()
        {
            if (m_Canvas != null)
            {
                // parentOrder is read only here, so Update does not follow later changes to the
                // parent canvas order.
                parentOrder = m_Canvas.sortingOrder;
                m_SortInOrderPairs.Clear();
                for(int i=0;i< sortGameObjects.Count; ++i)
                {
                    GameObject obj = sortGameObjects[i];
                    // Reuses an existing component or adds one; list index i becomes its tie-break
                    // order.
                    VELNOZOSortingInOrder sgo = obj.GetComponent<VELNOZOSortingInOrder>();
                    if (sgo == null)
                    {
                        sgo = obj.AddComponent<VELNOZOSortingInOrder>();
                    }
                    sgo.Init(m_Canvas.sortingLayerName, m_Canvas.sortingOrder,i);
                    m_SortInOrderPairs.Add(sgo);
                }
            }
            else
            {
                Debug.LogErrorFormat(gameObject.name + "没有Canvas组件");
            }
        }
        /// <summary>
        /// Example with parentOrder 10, orderOffset 0 and unitOffset 2, and distances 60, 20 and
        /// 40. The sort gives 20, 40, 60, which receive orders 10, 12 and 14, so the largest
        /// distance is drawn on top.
        /// </summary>
        void Update()
        {
            for (int i = 0; i < m_SortInOrderPairs.Count; ++i)
            {
                m_SortInOrderPairs[i].UpdateDistance(m_Transform, SortAxis);
            }	
            // 排序
            m_SortInOrderPairs.Sort(VELNOZOSortingInOrder.Comparision);

            for (int i = 0; i < m_SortInOrderPairs.Count; ++i)
            {
                m_SortInOrderPairs[i].UpdateOrder(parentOrder + orderOffset + i * unitOffset);
            }
        }
    }
}
