/*
 * Lets the user trace a path over a fixed graph of UI points by dragging from point to point. Each
 * step is accepted only along a listed line that joins the last reached point to the release point
 * and has not been used yet. SetPointData fills the point and line tables from Lua data, places
 * cached point markers and draws every listed line on the background renderer, and the drag
 * handlers then grow the active line. The path state lives in two stacks: leafPointStack holds the
 * reached points with the current end on top, and m_LinkedIndex holds the used line indices. With
 * m_LeafLineRenderer set, a separate two-vertex line follows the pointer and the active line only
 * receives committed points; without it, the active line's own last vertex follows the pointer and
 * snaps onto the point on a valid release. RemoveLineVertex undoes one step and InitLineData
 * clears the path while keeping the graph.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

namespace VELNOZO
{
    /// <summary>
    /// Needs a RectTransform on the same object, because Start reads it as the drag area; the
    /// EventSystem delivers the three drag callbacks.
    /// </summary>
    public class VELNOZOPointDrawLine : MonoBehaviour,
        IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        /// <summary>
        /// 交互激活线渲染器
        /// </summary>
        public LineRenderer m_ActiveLineRenderer;

        /// <summary>
        /// 点背景线渲染器
        /// </summary>

        public LineRenderer m_PointLineRenderer;

        /// <summary>
        /// 叶子线渲染器
        /// </summary>
        public LineRenderer m_LeafLineRenderer;

        /// <summary>
        /// 叶子物体
        /// </summary>
        public GameObject m_LeafGameObject;

        /// <summary>
        /// These settings style the active and leaf renderers in InitLine, where m_LineSmoothness
        /// is applied as numCornerVertices. m_Radius is half the side of the square hit area around
        /// each point, so with m_Radius 5 a point at (100,50) catches pointers from x 95 to 105 and
        /// y 45 to 55.
        /// </summary>
        [Header("激活线属性")]
        /// <summary>
        /// 线宽
        /// </summary>
        public float m_LineWidth;
        /// <summary>
        /// 线精灵材质
        /// </summary>
        public Material m_LineMat;

        /// <summary>
        /// 叶子线精灵材质
        /// </summary>
        public Material m_LeafLineMat;

        /// <summary>
        /// 线颜色
        /// </summary>
        public Color m_LineColor;

        /// <summary>
        /// 线顶点数量
        /// </summary>
        public int m_LineSmoothness;

        /// <summary>
        /// 顶点半径
        /// </summary>
        public float m_Radius = 5f;

        /// <summary>
        /// Background renderer settings, applied in InitLine; SetPointData fills its positions from
        /// the line table.
        /// </summary>
        [Header("背景线属性")]
        /// <summary>
        /// 线宽
        /// </summary>
        public float m_BgLineWidth;
        /// <summary>
        /// 线精灵材质
        /// </summary>
        public Material m_BgLineMat;
        /// <summary>
        /// 线颜色
        /// </summary>
        public Color m_BgLineColor;
        /// <summary>
        /// 线顶点数量
        /// </summary>
        public int m_BgLineSmoothness;

        /// <summary>
        /// Point is the marker prefab cloned per point index in SetPointPos, and SetPointData does
        /// nothing while it is unset. A missing sprite leaves the marker image unchanged when its
        /// state switches.
        /// </summary>
        [Header("顶点")]
        /// <summary>
        /// 顶点模型
        /// </summary>
        public GameObject Point;
        /// <summary>
        /// 激活状态的图片
        /// </summary>
        public Sprite ActivePointSprite;
        /// <summary>
        /// 未激活状态的图片
        /// </summary>
        public Sprite DeactivePointSprite;


        /// <summary>
        /// 用线连接的点字典(线索引-线数据)
        /// </summary>
        readonly Dictionary<int, DrawLineData> m_LineDatas = new Dictionary<int, DrawLineData>();

        /// <summary>
        /// 顶点坐标字典(点索引-坐标）
        /// </summary>
        readonly Dictionary<int, Vector2> m_PointDatas = new Dictionary<int, Vector2>();

        /// <summary>
        /// 线顶点数量
        /// </summary>
        int m_LineVertexCount;

        /// <summary>
        /// 已连接的线索引集合
        /// </summary>
        Stack<int> m_LinkedIndex = new Stack<int>();

        /// <summary>
        /// 保存所有现有的顶点
        /// </summary>
        readonly Dictionary<int, ElementData> m_PointCache = new Dictionary<int, ElementData>();

        /// <summary>
        /// Reached point indices in order; the top is the point the next step must start from, and
        /// every entry's marker shows the active sprite.
        /// </summary>
        private Stack<int> leafPointStack = new Stack<int>();

        /// <summary>
        /// Own RectTransform, whose local rect bounds where a drag may begin.
        /// </summary>
        private RectTransform dragRect;

        /// <summary>
        /// Set only by a begin inside the drag area and cleared on every release, so OnDrag ignores
        /// drags that began outside.
        /// </summary>
        private bool isDrag;

        /// <summary>
        /// In leaf mode, true once a start point is taken and until the first commit. Without a
        /// leaf renderer, true while a floating pointer vertex sits at the end of the active line.
        /// </summary>
        private bool isLineInPoint;

        /// <summary>
        /// 开始拖动
        /// </summary>
        private Action<Vector3> beginDragAction;
        /// <summary>
        /// 正在拖动
        /// </summary>
        private Action<Vector3> dragAction;
        /// <summary>
        /// 结束拖动
        /// </summary>
        private Action<Vector3> endDragAction;

        private void Start()
        {
            dragRect = GetComponent<RectTransform>();
            // Must run before any drag, since the handlers rely on the leaf renderer having its
            // two positions and on the vertex count starting at zero.
            InitLine();
        }

        /// <summary>
        /// 初始化线
        /// </summary>
        private void InitLine()
        {
            // The active line starts empty; m_LineVertexCount is tracked separately and kept equal
            // to positionCount by the add and remove methods.
            m_LineVertexCount = 0;
            m_ActiveLineRenderer.positionCount = m_LineVertexCount;
            m_ActiveLineRenderer.startWidth = m_LineWidth;
            m_ActiveLineRenderer.material = m_LineMat;
            m_ActiveLineRenderer.numCornerVertices = m_LineSmoothness;
            m_ActiveLineRenderer.startColor = m_LineColor;
            m_ActiveLineRenderer.endColor = m_LineColor;

            //开始交互的线
            if (m_LeafLineRenderer != null)
            {
                // The leaf line stays hidden until a drag starts from a point; its two positions
                // are the start point and the pointer.
                m_LeafLineRenderer.gameObject.SetActive(false);
                m_LeafLineRenderer.positionCount = 2;
                m_LeafLineRenderer.startWidth = m_LineWidth;
                m_LeafLineRenderer.material = m_LeafLineMat;
                m_LeafLineRenderer.numCornerVertices = m_LineSmoothness;
                m_LeafLineRenderer.startColor = m_LineColor;
                m_LeafLineRenderer.endColor = m_LineColor;
            }

            //添加背景线渲染器
            m_PointLineRenderer.startWidth = m_BgLineWidth;
            m_PointLineRenderer.material = m_BgLineMat;
            m_PointLineRenderer.numCornerVertices = m_BgLineSmoothness;
            m_PointLineRenderer.startColor = m_BgLineColor;
            m_PointLineRenderer.endColor = m_BgLineColor;
        }

        /// <summary>
        /// 添加线条顶点
        /// </summary>
        public void AddLineVertex(Vector2 uiPos)
        {
            if (m_ActiveLineRenderer == null)
            {
                return;
            }
            m_LineVertexCount++;
            // positionCount is only raised here and lowered by RemoveLineVertex and InitLineData,
            // so each new vertex goes to index count-1.
            if (m_LineVertexCount > m_ActiveLineRenderer.positionCount)
            {
                m_ActiveLineRenderer.positionCount = m_LineVertexCount;
            }
            m_ActiveLineRenderer.SetPosition(m_LineVertexCount - 1, uiPos);
        }

        /// <summary>
        /// 修改当前线条顶点
        /// </summary>
        public void SetLineVertex(Vector2 uiPos)
        {
            if (m_ActiveLineRenderer == null)
            {
                return;
            }
            // Overwrites the newest vertex, which is the pointer-following end; it needs at least
            // one vertex, as OnDrag and OnEndDrag check first.
            m_ActiveLineRenderer.SetPosition(m_LineVertexCount - 1, uiPos);
        }

        /// <summary>
        /// 去除线条顶点
        /// </summary>
        public void RemoveLineVertex()
        {
            if (m_ActiveLineRenderer == null)
            {
                return;
            }
            if (m_LineVertexCount <= 0)
            {
                return;
            }
            // Undoes one step: it drops the newest vertex, the newest used line and the newest
            // reached point, whose marker returns to the inactive sprite.
            m_LineVertexCount--;
            m_ActiveLineRenderer.positionCount = m_LineVertexCount;

            if (m_LinkedIndex.Count > 0)
            {
                m_LinkedIndex.Pop();
            }

            if (leafPointStack.Count > 0)
            {
                int index = leafPointStack.Pop();
                SetPointSprite(index, false);
            }

            //交互线
            if (m_LeafLineRenderer != null)
            {
                m_LeafLineRenderer.gameObject.SetActive(false);
            }
            // The pending rubber-band state is dropped too, so the next drag must start again from
            // the point now on top of leafPointStack.
            isLineInPoint = false;

            // One vertex cannot show a line, so it is removed as well. Example in leaf mode:
            // vertices A,B, used lines [L], reached [A,B]; the first pass leaves vertex A with B
            // reset and L gone, and the second pass empties the line and resets A.
            if (m_LineVertexCount == 1)
            {
                RemoveLineVertex();
            }
        }

        /// <summary>
        /// 初始化线数据(清空没有相连的线)
        /// </summary>
        public void InitLineData()
        {
            if (m_ActiveLineRenderer == null)
            {
                return;
            }

            if (m_LeafLineRenderer != null)
            {
                m_LeafLineRenderer.gameObject.SetActive(false);
            }

            // Clears the drawn path and the used-line stack but keeps the point and line tables,
            // so the same graph can be traced again.
            m_LineVertexCount = 0;
            m_ActiveLineRenderer.positionCount = m_LineVertexCount;

            //清空存储的点的连接状态 
            m_LinkedIndex.Clear();

            // Every reached point's marker is reset before the stack empties.
            if (leafPointStack.Count > 0)
            {
                while (leafPointStack.Count > 0)
                {
                    int index = leafPointStack.Pop();
                    SetPointSprite(index, false);
                }
            }

            isLineInPoint = false;
        }

        public int[] GetActivedIndexList()
        {
            int[] tmpArray = m_LinkedIndex.ToArray();
            int begin = 0;
            int end = m_LinkedIndex.Count;
            for (--end; begin < end; begin++, end--)
            {
                int tmp = tmpArray[begin];
                tmpArray[begin] = tmpArray[end];
                tmpArray[end] = tmp;
            }
            return tmpArray;
        }

        /// <summary>
        /// 屏幕坐标转UI坐标
        /// </summary>
        private Vector2 Screen2UI(Vector2 screenPos)
        {
            Vector2 uiPos = Vector2.zero;
            // Maps the pointer into this RectTransform's local space through the UI camera, which
            // is the same space as point coordinates and dragRect.rect.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.GetComponent<RectTransform>(),
                screenPos, VELNOZOManager.Instance.UICamera, out uiPos);
            return uiPos;
        }

        /// <summary>
        /// 开始拖动
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            Vector3 uiPos = Screen2UI(eventData.position);
            // Drags that begin outside the area are ignored and leave isDrag false.
            if (PointInRect(uiPos))
            {
                isDrag = true;
                // This is -1 when no point's hit square contains the pointer.
                int pointIndex = LineInPoint(uiPos);
                //线的开始点
                if (m_LineVertexCount == 0)
                {
                    // A fresh path must begin on a point, which becomes the first entry of
                    // leafPointStack and is highlighted. Once isLineInPoint is set here, further
                    // begins with no committed vertex return early until a release commits or the
                    // path is undone or reset.
                    if (!isLineInPoint && pointIndex != -1)
                    {
                        leafPointStack.Push(pointIndex);
                        SetPointSprite(pointIndex, true);
                        //交互线
                        if (m_LeafLineRenderer != null)
                        {
                            m_LeafLineRenderer.gameObject.SetActive(true);
                            m_LeafLineRenderer.SetPosition(0, m_PointDatas[pointIndex]);
                            m_LeafLineRenderer.SetPosition(1, uiPos);
                            SetLeafObjectPosition(uiPos);
                        }
                        else
                        {
                            // Without a leaf renderer the active line itself gets the start point
                            // plus a floating vertex for the pointer.
                            AddLineVertex(m_PointDatas[pointIndex]);
                            AddLineVertex(uiPos);
                        }
                        isLineInPoint = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else//后续由点连线
                {
                    if (m_LeafLineRenderer != null)
                    {
                        // Continuing in leaf mode starts the rubber band at the last reached
                        // point; nothing happens if a band is already pending or no point has been
                        // reached.
                        int lastP = leafPointStack.Count > 0 ? leafPointStack.Peek() : -1;
                        if (!isLineInPoint && lastP != -1)
                        {
                            m_LeafLineRenderer.gameObject.SetActive(true);
                            m_LeafLineRenderer.SetPosition(0, m_PointDatas[lastP]);
                            m_LeafLineRenderer.SetPosition(1, uiPos);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Without a leaf renderer a floating vertex is appended once per step and
                        // only moved by later begins.
                        if (!isLineInPoint)
                        {
                            AddLineVertex(uiPos);
                            isLineInPoint = true;
                        }
                        else
                        {
                            SetLineVertex(uiPos);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the pointer by moving the leaf line's free end and the leaf object, or the
        /// active line's floating vertex when there is no leaf renderer.
        /// </summary>
        public void OnDrag(PointerEventData eventData)
        {
            if (!isDrag)
            {
                return;
            }
            Vector3 uiPos = Screen2UI(eventData.position);
            if (m_LeafLineRenderer != null)
            {
                m_LeafLineRenderer.SetPosition(1, uiPos);
                SetLeafObjectPosition(uiPos);
            }
            else
            {
                // No vertex yet means the begin was rejected, so there is nothing to move.
                if (m_LineVertexCount == 0)
                {
                    return;
                }
                SetLineVertex(uiPos);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            isDrag = false;
            Vector3 uiPos = Screen2UI(eventData.position);
            int endP = LineInPoint(uiPos);
            int lastP = leafPointStack.Count > 0 ? leafPointStack.Peek() : -1;
            int lineIndex = isNearPoint(lastP, endP);
            //判断结束点是否有效
            if (endP != -1 && lineIndex != -1 && !isLinked(lineIndex))
            {
                //交互线要使用其他类型直线渲染器
                if (m_LeafLineRenderer != null)
                {
                    m_LeafLineRenderer.gameObject.SetActive(false);
                    //第一个判断是否第一次添加直线
                    if (m_LineVertexCount == 0)
                    {
                        // The first committed step in leaf mode writes both endpoints; later steps
                        // append only the new point.
                        AddLineVertex(m_PointDatas[lastP]);
                        AddLineVertex(m_PointDatas[endP]);
                    }
                    else
                    {
                        AddLineVertex(m_PointDatas[endP]);
                    }
                }
                else
                {
                    //不是第一次相连
                    if (m_LineVertexCount == 0)
                    {
                        // In line-only mode an empty line means there was no valid start, so the
                        // release is dropped; otherwise the floating vertex snaps onto the point.
                        return;
                    }
                    SetLineVertex(m_PointDatas[endP]);
                }
                // The new point becomes the start of the next step, and the used line is recorded
                // for isLinked and GetActivedIndexList.
                leafPointStack.Push(endP);
                m_LinkedIndex.Push(lineIndex);
                isLineInPoint = false;
                SetPointSprite(endP, true);
            }
        }

        /// <summary>
        /// 坐标是否有效
        /// </summary>
        private bool PointInRect(Vector3 pos)
        {
            // Checks against the inclusive bounds of this RectTransform's rect in local space.
            if (pos.x >= dragRect.rect.xMin)
            {
                if (pos.y >= dragRect.rect.yMin)
                {
                    if (pos.x <= dragRect.rect.xMax)
                    {
                        if (pos.y <= dragRect.rect.yMax)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 当前坐标点是否在顶点上，是->顶点index;否->-1
        /// </summary>
        private int LineInPoint(Vector3 pos)
        {
            int index = -1;
            foreach (KeyValuePair<int, Vector2> keyValuePair in m_PointDatas)
            {
                // The hit area is an axis-aligned square of half-side m_Radius, not a circle;
                // where squares overlap, the first match in dictionary order wins.
                if (pos.x >= keyValuePair.Value.x - m_Radius && pos.y >= keyValuePair.Value.y - m_Radius &&
                    pos.x <= keyValuePair.Value.x + m_Radius && pos.y <= keyValuePair.Value.y + m_Radius)
                {
                    index = keyValuePair.Key;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// 两个点是否有对应的线字典对应，有找到对应的线索引index，没找到返回-1
        /// </summary>
        private int isNearPoint(int beginPointIndex, int endPointIndex)
        {
            foreach (KeyValuePair<int, DrawLineData> kvPair in m_LineDatas)
            {
                int head = kvPair.Value.headPointIndex;
                int End = kvPair.Value.endPointIndex;
                //起点和终点
                if ((beginPointIndex == head && endPointIndex == End) || (beginPointIndex == End && endPointIndex == head))
                {
                    return kvPair.Key;
                }
            }
            return -1;
        }

        /// <summary>
        /// 线索引是否已经连接
        /// </summary>
        private bool isLinked(int linkIndex)
        {
            if (m_LinkedIndex.Count > 0)
            {
                // Each line appears at most once in the stack, because OnEndDrag pushes only lines
                // this check did not find.
                foreach (int i in m_LinkedIndex)
                {
                    if (linkIndex == i)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 设置叶子物体坐标
        /// </summary>
        private void SetLeafObjectPosition(Vector3 uiPos)
        {
            // Places the optional leaf object at the pointer by anchored position; this is skipped
            // when the object is unset or has no RectTransform.
            if (m_LeafGameObject != null)
            {
                RectTransform uiTrans = m_LeafGameObject.GetComponent<RectTransform>();
                if (uiTrans != null)
                {
                    uiTrans.anchoredPosition = uiPos;
                }
            }
        }

        /// <summary>
        /// 设置坐标数据
        /// </summary>
        public void SetPointData(Lua.DataProp[] PointData, Lua.DataProp[] LineData)
        {
            // Both tables are replaced, and LineDataDeal also clears the used-line stack.
            if (Point == null)
            {
                return;
            }
            //点位数据处理
            PointDataDeal(PointData);
            //线数据处理
            LineDataDeal(LineData);

            //设置顶点位置
            foreach (var posData in m_PointDatas)
            {
                // Each point gets a marker, reused from m_PointCache when one exists, and reset to
                // the inactive sprite.
                SetPointPos(posData.Key);
            }

            //设置点背景线线
            m_PointLineRenderer.positionCount = 0;
            // The background strip was emptied just above and is rebuilt one listed line at a
            // time, in dictionary order.
            foreach (var lineData in m_LineDatas)
            {
                SetPointLinePos(lineData.Value);
            }
        }

        /// <summary>
        /// 处理坐标数据
        /// </summary>
        private void PointDataDeal(Lua.DataProp[] Data)
        {
            m_PointDatas.Clear();
            // Key 1 gives the point index, key 2 x and key 3 y, each read through its string form,
            // so both numbers and numeric strings parse; a missing coordinate stays 0.
            foreach (Lua.DataProp dataProp in Data)
            {
                int index = -10000;
                Vector2 point = new Vector2();
                object v;
                if (dataProp.TryGetValue(1, out v))
                    index = Convert.ToInt32(Convert.ToString(v));

                if (dataProp.TryGetValue(2, out v))
                {
                    point.x = Convert.ToSingle(Convert.ToString(v));
                }

                if (dataProp.TryGetValue(3, out v))
                {
                    point.y = Convert.ToSingle(Convert.ToString(v));
                }

                // -10000 marks a missing index, and such entries are skipped; Dictionary.Add
                // throws on a repeated index.
                if (index != -10000)
                {
                    m_PointDatas.Add(index, point);
                }
            }
        }

        /// <summary>
        /// 处理点线数据
        /// </summary>
        private void LineDataDeal(Lua.DataProp[] Data)
        {
            m_LineDatas.Clear();
            // Key 1 is the line index and keys 2 and 3 its head and end point indices, which stay
            // -1 when missing. The record of used lines is cleared along with the old table.
            m_LinkedIndex.Clear();
            foreach (Lua.DataProp dataProp in Data)
            {
                int index = -10000;

                int HP = -1;
                int EP = -1;
                object v;
                if (dataProp.TryGetValue(1, out v))
                    index = Convert.ToInt32(Convert.ToString(v));

                if (dataProp.TryGetValue(2, out v))
                    HP = Convert.ToInt32(Convert.ToString(v));

                if (dataProp.TryGetValue(3, out v))
                    EP = Convert.ToInt32(Convert.ToString(v));

                if (index != -10000)
                {
                    m_LineDatas.Add(index, new DrawLineData(HP, EP));
                }
            }
        }

        /// <summary>
        /// 创建顶点类型
        /// </summary>
        /// <param name="index">顶点位置索引</param>
        private void SetPointPos(int index)
        {
            ElementData element;
            if (!m_PointCache.TryGetValue(index, out element))
            {
                // Markers are created once per point index as children named after the prefab plus
                // the index, and kept in m_PointCache for later calls.
                var go = Instantiate(Point);
                go.name = Point.name + index;
                go.transform.SetParent(transform, false);
                var img = go.GetComponentInChildren<Image>();
                // The stored index is one-based, so point 0 gets 1.
                element = new ElementData(go, img, index + 1);
                m_PointCache[index] = element;
            }
            else
            {
                element.go.name = Point.name + index;
            }
            Vector2 uiPos = m_PointDatas[index];
            var ts = element.go.transform as RectTransform;
            ts.anchoredPosition = uiPos;
            element.go.SetActive(true);
            // Sibling order follows the point index, offset by one.
            element.go.transform.SetSiblingIndex(index + 1);
            SetPointSprite(index, false);
        }

        /// <summary>
        /// 设置顶点样式
        /// </summary>
        private void SetPointSprite(int index, bool active)
        {
            // Indices without a marker are ignored.
            ElementData element;
            if (m_PointCache.TryGetValue(index, out element))
            {
                SetSprite(element.img, active, true);
            }
        }

        /// <summary>
        /// 设置背景线坐标
        /// </summary>
        private void SetPointLinePos(DrawLineData lineData)
        {
            int headIndex = lineData.headPointIndex;
            int endIndex = lineData.endPointIndex;
            // Both endpoints must exist in m_PointDatas, or the indexer throws
            // KeyNotFoundException.
            Vector2 head = m_PointDatas[headIndex];
            Vector2 end = m_PointDatas[endIndex];
            Vector3 lastPos = m_PointLineRenderer.positionCount > 0 ? m_PointLineRenderer.GetPosition(m_PointLineRenderer.positionCount - 1) : Vector3.zero;
            // All lines share one continuous strip. A line whose head equals the last written
            // position adds only its end; otherwise head and end are both appended. Example: lines
            // (1,2), (2,3), (5,6) give positions p1, p2, p3, p5, p6.
            if (m_PointLineRenderer.positionCount > 0 && lastPos.x == head.x && lastPos.y == head.y)
            {
                m_PointLineRenderer.positionCount++;
                m_PointLineRenderer.SetPosition(m_PointLineRenderer.positionCount - 1, end);
            }
            else
            {
                m_PointLineRenderer.positionCount++;
                m_PointLineRenderer.SetPosition(m_PointLineRenderer.positionCount - 1, head);
                m_PointLineRenderer.positionCount++;
                m_PointLineRenderer.SetPosition(m_PointLineRenderer.positionCount - 1, end);
            }
        }

        /// <summary>
        /// 设置图片样式
        /// </summary>
        private void SetSprite(Image img, bool isActive, bool isPoint)
        {
            // Only point sprites apply here, and an unset sprite leaves the image as it is.
            if (isPoint & isActive)
            {
                if (ActivePointSprite)
                {
                    img.overrideSprite = ActivePointSprite;
                }
            }
            else
            {
                if (isPoint && !isActive)
                {
                    if (DeactivePointSprite)
                    {
                        img.overrideSprite = DeactivePointSprite;
                    }
                }
            }
        }

        /// <summary>
        /// A cached marker: the clone, its first child Image and the one-based index.
        /// </summary>
        private class ElementData
        {
            public GameObject go;
            public Image img;
            public int index;
            public ElementData(GameObject go, Image img, int index)
            {
                this.go = go;
                this.img = img;
                this.index = index;
            }
        }
    }
}
