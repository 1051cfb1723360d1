/*
 * Draws pooled line objects in the scene and hands out integer handles for them. DrawLine takes a
 * SceneLineData from the pool for its prefab type, or instantiates prefabList[prefabType] under a
 * root created on first use. It then registers the line in m_drawLines under the next handle.
 * Removing by handle returns the line to that pool, or destroys it once the pool is full. Sorting
 * layer and order are stored, so the root gets a SortingGroup now or when it is created later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// 场景线绘制管理（技能判定/技能演示）
/// </summary>
public class SceneLineManager : Common.SharedSingletonBehaviour<SceneLineManager>
{
    /// <summary>
    /// 线的预制体列表
    /// </summary>
    public List<GameObject> prefabList = new List<GameObject>();
    /// <summary>
    /// 线的预制体对象池列表
    /// </summary>
    private Dictionary<int, List<SceneLineData>> m_linePool = new Dictionary<int, List<SceneLineData>>();
    /// <summary>
    /// 绘制的线集合
    /// </summary>
    Dictionary<int, SceneLineData> m_drawLines = new Dictionary<int, SceneLineData>();
    /// <summary>
    /// Pre-incremented in DrawLine, so the first handle is 1, 0 is never issued, and handles are
    /// not reused.
    /// </summary>
    private int m_index = 0;
    /// <summary>
    /// 对象池线最大缓存数量
    /// </summary>
    public int poolMaxNum = 50;

    #region ParentContainer
    private string sortingLayer;
    private int sortingOrder;
    private GameObject m_root;
    private GameObject Root
    {
        get
        {
            // Created lazily with the first line; a SortingGroup is attached here only if a layer
            // name was set beforehand.
            if (m_root == null)
            {
                m_root = new GameObject("SceneLineRoot");
                if (!string.IsNullOrEmpty(sortingLayer))
                {
                    SortingGroup sg = m_root.AddComponent<SortingGroup>();
                    sg.sortingLayerName = sortingLayer;
                    sg.sortingOrder = sortingOrder;
                }
            }
            return m_root;
        }
        set { }
    }
    private SceneLineData CreateLine(int prefabType)
    {
        SceneLineData ld = null;
        List<SceneLineData> pool = null;
        // Reuse needs an existing, non-empty pool for this type; otherwise prefabType must be a
        // valid index into prefabList.
        if (m_linePool.TryGetValue(prefabType, out pool) && pool.Count > 0)
        {
            ld = AnoUtil.Pop<SceneLineData>(pool);
        }
        else
        {
            GameObject prefab = prefabList[prefabType];
            GameObject obj = GameObject.Instantiate<GameObject>(prefab);
            // worldPositionStays true keeps the prefab's world placement when it is moved under
            // the root.
            obj.transform.SetParent(Root.transform, true);
            ld = obj.AddComponent<SceneLineData>();
        }
        return ld;
    }
    private void DeleteLine(SceneLineData ld)
    {
        int prefabType = ld.m_prefabType;
        List<SceneLineData> pool = null;
        if (!m_linePool.TryGetValue(prefabType, out pool))
        {
            pool = new List<SceneLineData>();
            m_linePool.Add(prefabType, pool);
        }
        // The cap applies per prefab type, not in total: with 50, the 51st line returned for one
        // type is destroyed.
        if (pool.Count>= poolMaxNum)
        {
            GameObject.Destroy(ld.gameObject);
        }
        else
        {
            // Pooled lines are only deactivated, not destroyed, so CreateLine can hand them out
            // again.
            ld.ActiveObj(false);
            pool.Add(ld);
        }
    }
    private void DeleteLineEx(SceneLineData ld)
    {
        int prefabType = ld.m_prefabType;
        List<SceneLineData> pool = null;
        if (m_linePool.TryGetValue(prefabType, out pool))
        {
            // Only detaches the line from its pool; it is neither destroyed nor deactivated here.
            pool.Remove(ld);
        }
    }
    #endregion

    /// <summary>
    /// 绘制线段集合
    /// </summary>
    /// <param name="posList"></param>
    /// <param name="color"></param>
    public int[] DrawLines(int prefabType, Vector3[] posList, Color color, float speed, int layer = 0, int[] boxParams = null)
    {
        List<int> handles = new List<int>();
        // Consecutive points form a polyline: n points give n-1 connected segments, and fewer than
        // two points give an empty array.
        for (int i = 0; i < posList.Length - 1; i++)
        {
            int handle = DrawLine(prefabType, posList[i], posList[i + 1], color, speed, layer, boxParams);
            handles.Add(handle);
        }
        return handles.ToArray();
    }

    public int[] DrawLines2(int prefabType, Vector3[] posList,Color color,float speed, int layer = 0, int[] boxParams = null)
    {
        List<int> lines = new List<int>();
        // Points are taken as separate pairs, e.g. 5 points give segments 0-1 and 2-3, and the odd
        // last point is ignored.
        int lineCount = Mathf.FloorToInt(posList.Length / 2f);
        if (lineCount > 0)
        {
            for (int i = 0; i < lineCount; i++)
            {
                int p = i * 2;
                int handle = DrawLine(prefabType, posList[p], posList[p + 1], color, speed, layer, boxParams);
                lines.Add(handle);
            }
        }
        return lines.ToArray();
    }

    /// <summary>
    /// 绘制单根线
    /// </summary>
    /// <param name="start"></param>
    /// <param name="end"></param>
    /// <param name="color"></param>
    public int DrawLine(int prefabType, Vector3 start, Vector3 end, Color color, float speed, int layer = 0, int[] boxParams = null)
    {
        SceneLineData ld = CreateLine(prefabType);
        ld.m_prefabType = prefabType;
        int handle = ++m_index;
        ld.m_handle = handle;
        m_drawLines.Add(handle, ld);
        ld.Init(start, end, color, speed);
        ld.InitBoxCollider(layer, boxParams);
        return handle;
    }

    /// <summary>
    /// 删除绘制的线
    /// </summary>
    /// <param name="handles">绘制时生成的标识号</param>
    public void RemoveLines(int[] handles)
    {
        for (int i=0;i<handles.Length;i++)
        {
            RemoveLine(handles[i]);
        }
    }
    public void RemoveLine(int handle)
    {
        SceneLineData ld = null;
        // Unknown or already removed handles are ignored, so removing a handle twice does nothing
        // the second time.
        if (m_drawLines.TryGetValue(handle, out ld))
        {
            m_drawLines.Remove(handle);
            DeleteLine(ld);
        }
    }
    public void RemoveLineEx(SceneLineData ld)
    {
        // Unregisters the handle and keeps the line out of the pool, without pooling, deactivating
        // or destroying it.
        m_drawLines.Remove(ld.m_handle);
        DeleteLineEx(ld);
    }

    public void SetLinesSpeed(int[] handles,float speed)
    {
        for (int i = 0; i < handles.Length; i++)
        {
            SetLineSpeed(handles[i], speed);
        }
    }

    public void SetLineSpeed(int handle,float speed)
    {
        SceneLineData ld = null;
        if (m_drawLines.TryGetValue(handle, out ld))
        {
            ld.SetSpeed(speed);
        }
    }

    public bool CheckLine(int handle)
    {
        // True from DrawLine until the handle is removed by RemoveLine or RemoveLineEx.
        return m_drawLines.ContainsKey(handle);
    }

    public void ActiveLineRoot(bool isActive)
    {
        // Does nothing before the first line creates the root, and does not create it.
        if (m_root != null)
        {
            m_root.SetActive(isActive);
        }
    }

    public void SetSortingGroup(string sortingLayer,int sortingOrder)
    {
        this.sortingLayer = sortingLayer;
        this.sortingOrder = sortingOrder;
        // If the root exists the group is applied now; otherwise the Root getter applies the
        // stored values when it creates it.
        if (m_root != null)
        {
            SortingGroup sg = m_root.GetComponent<SortingGroup>();
            if(sg==null) sg = m_root.AddComponent<SortingGroup>();
            sg.sortingLayerName = sortingLayer;
            sg.sortingOrder = sortingOrder;
        }
    }

    public void RemoveSortingGroup()
    {
        // Clearing the stored layer also means a root created later gets no SortingGroup.
        sortingLayer = string.Empty;
        sortingOrder = 0;
        if (m_root != null)
        {
            SortingGroup sg = m_root.GetComponent<SortingGroup>();
            // Destroy takes effect at the end of the frame, so the group still applies until then.
            if (sg != null) 
                GameObject.Destroy(sg);
        }
    }
}
