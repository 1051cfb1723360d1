/*
 * Builds a clickable UI map of path nodes from saved JSON records. Load selects a RecordData by
 * id, clears the current map, and may first spawn a background through InstantiateManager.
 * HandleAfterLoadBG then creates one UIMapPathNode per record, resolves links by id, places level
 * icons and dotted point icons along each Bezier link, and builds two-way traversal edges. Nodes
 * are looked up by id through nodeDict, which is rebuilt lazily whenever nodeDictDirty is set.
 * GetPathDataToNode finds a route by depth-first search and returns it as Bezier triples, which
 * CountPathLengthByData consumes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;

namespace UIMap
{
    /// <summary>
    /// One directed curved edge. The tangents are offsets added to the start and target anchored
    /// positions to get the two Bezier control points.
    /// </summary>
    [Serializable]
    public class LinkData
    {
        public UIMapPathNode target;
        public Vector3 tangentA;
        public Vector3 tangentB;
    }

    /// <summary>
    /// JSON form of a node. Links name their targets by id, because object references cannot be
    /// stored.
    /// </summary>
    [Serializable]
    public class RecordNode
    {
        public int id;
        public Vector3 pos;
        public List<RecordLink> linkList = new List<RecordLink>();
    }

    [Serializable]
    public class RecordLink
    {
        public int targetId;
        public Vector3 tangentA;
        public Vector3 tangentB;
    }

    /// <summary>
    /// One saved map. data is a JSON list of RecordNode, and width is applied only when
    /// customizationWidth is set.
    /// </summary>
    [Serializable]
    public class RecordData
    {
        public int id;
        public string data;
        public float width;
    }

    /// <summary>
    /// Search result chain. Following parent from the target leads back to the start node, whose
    /// parent is null.
    /// </summary>
    public class PathData
    {
        public PathData parent;
        public UIMapPathNode node;
    }

    public class UIMapPathManager : MonoBehaviour
    {
        /// <summary>
        /// Sampling step along each curve. A curve of length 300 yields 29 interior samples.
        /// </summary>
        public float iconCountSpacing = 10; //间隔
        /// <summary>
        /// Precision value passed to CurveHelper.CountBezierLength.
        /// </summary>
        public int iconCountPrecision = 50; //精度
        /// <summary>
        /// Target spacing between point icons, before rounding to a whole number of gaps.
        /// </summary>
        public float iconShowSpacing = 75; //图标间隔
        public int currId;
        public bool drawPointIcon = true;
        public Transform pointIcon;
        public Transform levelIcon;
        public bool autoLink = true;
        public bool needBG = true;
        public bool customizationWidth = false;
        /// <summary>
        /// nodeList is the authoritative set of nodes. nodeDict is only a cache of it, keyed by
        /// node id.
        /// </summary>
        public List<UIMapPathNode> nodeList = new List<UIMapPathNode>();
        private readonly Dictionary<int, UIMapPathNode> nodeDict = new Dictionary<int, UIMapPathNode>();
        public List<RecordData> recordDatas = new List<RecordData>();
        /// <summary>
        /// -1 means no background instance is pending or active.
        /// </summary>
        private int mapBGId = -1;

        //处理路径，为每些节点创建路径关系
        private void CreatePathLink()
        {
            // Every link is added to its owner's pathList through Init, and its target also gets a
            // reverse link with the tangents swapped, so routes can be walked in both directions.
            // Init appends rather than resets, so this is run on a freshly created node set.
            foreach (UIMapPathNode node in nodeList)
            {
                node.Init();
                foreach (LinkData d in node.linkList)
                    d.target.AddLink(node, d.tangentB, d.tangentA);
            }
        }

        /// <summary>
        /// Set whenever nodeList changes. GetNodeByID rebuilds nodeDict before its next lookup.
        /// </summary>
        private bool nodeDictDirty = false;

        /// <summary>
        /// Creates a node at a random point with id 0. With autoLink and an existing last node, it
        /// links the last node to the new one, gives the new one the last id + 1, and places it 100
        /// units to the right. The returned node is not added to nodeList here.
        /// </summary>
        private UIMapPathNode AddNode()
        {
            UIMapPathNode node = CreateNode(RandomAPoint(100), 0);
            if (autoLink)
            {
                if (nodeList.Count > 0)
                {
                    UIMapPathNode lastNode = nodeList[nodeList.Count - 1];
                    lastNode.linkList.Add(new LinkData {target = node, tangentA = RandomAPoint(100), tangentB = RandomAPoint(100)});

                    node.id = lastNode.id + 1;

                    //设置下位置,否则都会在一起
                    Vector3 pos = lastNode.transform.localPosition;
                    pos.x += 100;
                    node.transform.localPosition = pos;
                }
            }

            nodeDictDirty = true;
            return node;
        }

        //创建路径节点
        private UIMapPathNode CreateNode(Vector3 pos, int id)
        {
            // The GameObject is named after the id and parented under this map, so it is destroyed
            // along with the map.
            GameObject obj = new GameObject($"node_{id}");
            RectTransform node = obj.AddComponent<RectTransform>();
            node.SetParent(transform);
            //锚点、位置、缩放需要手动确定，否则获取坐标会变成0,0,0
            node.anchorMin = new Vector2(0, 0.5f);
            node.anchorMax = new Vector2(0, 0.5f);
            node.anchoredPosition3D = pos;
            // Scale is reset to one because SetParent keeps the world transform by default, which
            // can leave a non-unit local scale.
            node.localScale = Vector3.one;
            UIMapPathNode r = obj.AddComponent<UIMapPathNode>();
            r.id = id;
            return r;
        }

        /// <summary>
        /// Links pointing at the node are removed first, so no LinkData in any linkList keeps a
        /// destroyed target.
        /// </summary>
        private void RemoveNode(int index)
        {
            UIMapPathNode node = nodeList[index];
            RemoveLinkData(node);
            DestroyObject(node.gameObject);
            nodeList.RemoveAt(index);
            nodeDictDirty = true;
        }

        /// <summary>
        /// After RemoveAt the loop steps i back, so the element that shifted into slot i is checked
        /// too.
        /// </summary>
        private void RemoveLinkData(UIMapPathNode tnode)
        {
            foreach (UIMapPathNode node in nodeList)
            {
                for (var i = 0; i < node.linkList.Count; i++)
                {
                    var d = node.linkList[i];
                    if (d.target == tnode)
                    {
                        node.linkList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// x and y are each in [0, rv], and z is 0.
        /// </summary>
        private Vector3 RandomAPoint(float rv)
        {
            return new Vector3(UnityEngine.Random.value * rv, UnityEngine.Random.value * rv);
        }

        private RectTransform currMapBG;

        /// <summary>
        /// The loop does not break, so when several records share an id, the last one is used. An
        /// unknown id returns without clearing the map and without calling the callback.
        /// </summary>
        public void Load(int id, int bgType, Action<int> callback)
        {
            currId = id;
            RecordData rcdata = null;
            foreach (var data in recordDatas)
            {
                if (data.id == id)
                {
                    rcdata = data;
                }
            }

            if (rcdata == null)
            {
                return;
            }

            //清空地图上已有的数据
            ClearMap();

            // Without a background, the map is built and the callback runs synchronously.
            if (!needBG)
            {
                HandleAfterLoadBG(rcdata);
                callback?.Invoke(id);
                return;
            }

            //创建背景图
            mapBGId = InstantiateManager.AddInstance(bgType, transform, (int guid) =>
            {
                // Only the instance whose guid matches the latest mapBGId builds the map. Any
                // other finished instance, such as one from an earlier Load overwritten by a later
                // call, is removed.
                if (mapBGId == guid)
                {
                    currMapBG = InstantiateManager.GetComponent<RectTransform>(guid);
                    HandleAfterLoadBG(rcdata);
                    callback?.Invoke(id);
                }
                else
                {
                    InstantiateManager.RemoveInstance(guid);
                }
            });
        }

        /// <summary>
        /// With a background, the map takes the background's size and the background is centred at
        /// anchored zero. customizationWidth is applied afterwards, so the record width overrides
        /// the background width.
        /// </summary>
        private void HandleAfterLoadBG(RecordData rcdata)
        {
            if (needBG)
            {
                (transform as RectTransform).sizeDelta = new Vector2(currMapBG.sizeDelta.x, currMapBG.sizeDelta.y);
                currMapBG.anchoredPosition3D = Vector3.zero;
            }

            if (customizationWidth)
            {
                RectTransform rect = transform as RectTransform;
                rect.sizeDelta = new Vector2(rcdata.width, rect.sizeDelta.y);
            }

            // All nodes are created before any link is resolved, because targets are found by id
            // through GetNodeByID. A targetId with no node gives a null target, and duplicate ids
            // throw when nodeDict is rebuilt.
            var recordList = JsonConvert.DeserializeObject<List<RecordNode>>(rcdata.data);
            foreach (RecordNode recordNode in recordList)
            {
                UIMapPathNode node = CreateNode(recordNode.pos, recordNode.id);
                nodeList.Add(node);
            }

            foreach (RecordNode recordNode in recordList)
            {
                UIMapPathNode node = GetNodeByID(recordNode.id);
                foreach (RecordLink link in recordNode.linkList)
                {
                    UIMapPathNode target = GetNodeByID(link.targetId);
                    node.linkList.Add(new LinkData {target = target, tangentA = link.tangentA, tangentB = link.tangentB});
                }
            }

            // Icons are drawn before CreatePathLink and read only linkList, so each curve is drawn
            // once and not again for its reverse edge.
            SetPathIcon();
            CreatePathLink();
        }

        private Action<int> onNodeClick;

        /// <summary>
        /// The handler is captured when SetPathIcon builds the buttons, so it has to be set before
        /// the map is loaded to affect those buttons.
        /// </summary>
        public void SetNodeClick(Action<int> click)
        {
            onNodeClick = click;
        }

        /// <summary>
        /// The background is released only if one finished loading. Node objects are destroyed, and
        /// the dictionary is marked dirty so the next lookup rebuilds it.
        /// </summary>
        private void ClearMap()
        {
            if (currMapBG != null)
            {
                if (mapBGId >= 0)
                {
                    InstantiateManager.RemoveInstance(mapBGId);
                }

                currMapBG = null;
                mapBGId = -1;
            }

            foreach (UIMapPathNode node in nodeList)
            {
                DestroyObject(node.gameObject);
            }

            nodeList.Clear();
            nodeDict.Clear();
            nodeDictDirty = true;

            ClearPathIcon();
        }

        /// <summary>
        /// Returns null for an id that has no node.
        /// </summary>
        private UIMapPathNode GetNodeByID(int id)
        {
            if (nodeDictDirty)
            {
                ResetNodeDict();
            }

            if (nodeDict.TryGetValue(id, out UIMapPathNode node))
            {
                return node;
            }

            return null;
        }

        /// <summary>
        /// Dictionary.Add throws if two nodes share an id.
        /// </summary>
        private void ResetNodeDict()
        {
            nodeDict.Clear();
            foreach (UIMapPathNode node in nodeList)
            {
                nodeDict.Add(node.id, node);
            }

            nodeDictDirty = false;
        }

        private Vector3 GetAnchoredPos(Transform tran)
        {
            return (tran as RectTransform).anchoredPosition3D;
        }

        /// <summary>
        /// The two templates are activated while being cloned so the clones come out active, then
        /// hidden again at the end. Each icon set gets a named root sized like the map, so
        /// ClearPathIcon can find and delete it.
        /// </summary>
        public void SetPathIcon()
        {
            ClearPathIcon();

            levelIcon.gameObject.SetActive(true);
            pointIcon.gameObject.SetActive(true);

            GameObject pointRootObj = new GameObject("point_icon_root");
            RectTransform pointRoot = pointRootObj.AddComponent<RectTransform>();
            pointRoot.SetParent(transform);
            var rect = transform as RectTransform; //transform是自己组件
            pointRoot.sizeDelta = rect.sizeDelta;
            pointRoot.anchoredPosition3D = Vector3.zero;
            pointRoot.localScale = Vector3.one;
            Transform point = pointRootObj.transform;

            GameObject levelRootObj = new GameObject("level_icon_root");
            RectTransform levelRoot = levelRootObj.AddComponent<RectTransform>();
            levelRoot.SetParent(transform);
            levelRoot.sizeDelta = rect.sizeDelta;
            levelRoot.anchoredPosition3D = Vector3.zero;
            levelRoot.localScale = Vector3.one;
            Transform level = levelRootObj.transform;

            foreach (UIMapPathNode node in nodeList)
            {
                // The level icon sits on the node and is stored in showIcon for GetNodeIconWidget.
                Transform lv = AddIcon(levelIcon, level, GetAnchoredPos(node.transform));
                node.showIcon = lv;

                if (onNodeClick != null)
                {
                    // The handler is copied into a local, so a later SetNodeClick does not change
                    // buttons already built.
                    Action<int> click = onNodeClick;
                    lv.gameObject.AddComponent<Button>().onClick.AddListener(() => { click.Invoke(node.id); });
                }

                if (drawPointIcon)
                {
                    foreach (LinkData linkData in node.linkList)
                    {
                        Vector3 startPoint = GetAnchoredPos(node.transform);
                        Vector3 targetPoint = GetAnchoredPos(linkData.target.transform);

                        Vector3 t1 = startPoint + linkData.tangentA;
                        Vector3 t2 = targetPoint + linkData.tangentB;
                        float totalLenth = CurveHelper.CountBezierLength(startPoint, t1, targetPoint, t2, iconCountPrecision); //计算贝塞尔曲线总长度

                        //最多只能布置多少个点？
                        int maxCount = (int) (totalLenth / iconCountSpacing);
                        var bezelPos = new List<Vector3>();
                        for (int j = 1; j < maxCount; j++)
                        {
                            Vector3 pos = CurveHelper.BezierPoint((float) j / maxCount, startPoint, t1, targetPoint, t2);
                            bezelPos.Add(pos);
                        }

                        // maxCount is reused as the number of icon gaps. For length 300 and
                        // spacing 75 it is 4, so disNeedep is 75. A curve shorter than
                        // iconShowSpacing gives 0 gaps, the division yields infinity or NaN, and
                        // no point icon is placed.
                        maxCount = (int) (totalLenth / iconShowSpacing);
                        //精确每个图标应该的距离 
                        float disNeedep = totalLenth / maxCount;

                        Vector3 lastPos = startPoint;
                        float alv = 0;
                        int icount = bezelPos.Count;
                        for (int j = 0; j < icount; j++)
                        {
                            Vector3 pos = bezelPos[j];
                            var tempV = Vector3.Distance(pos, lastPos);
                            float llv = alv + tempV;

                            // alv is the chord distance walked since the last icon. When a segment
                            // crosses disNeedep, the icon is interpolated on it. With alv 70, a
                            // segment of 10 and disNeedep 75: dr is 5, dra is 0.5, the icon goes
                            // at the segment midpoint, and alv carries 5 forward. At most one icon
                            // is placed per segment.
                            if (llv > disNeedep)
                            {
                                float dr = disNeedep - alv;
                                float dra = dr / tempV;
                                Vector3 off = (1 - dra) * lastPos + pos * dra;
                                AddIcon(pointIcon, point, off);
                                alv = tempV - dr;
                            }
                            else
                                alv = llv;

                            lastPos = pos;
                        }
                    }
                }
            }

            levelIcon.gameObject.SetActive(false);
            pointIcon.gameObject.SetActive(false);
        }

        /// <summary>
        /// Finds the roots by the names SetPathIcon gives them. Destroy is deferred to the end of
        /// the frame.
        /// </summary>
        public void ClearPathIcon()
        {
            Transform root = transform.Find("point_icon_root");
            if (root != null)
                DestroyObject(root.gameObject);

            root = transform.Find("level_icon_root");
            if (root != null)
                DestroyObject(root.gameObject);
        }

        private void DestroyObject(GameObject obj)
        {
            UnityEngine.Object.Destroy(obj);
        }

        /// <summary>
        /// Clones use the same left-middle anchors as nodes, so node anchored positions can be used
        /// directly.
        /// </summary>
        private Transform AddIcon(Transform icon, Transform parent, Vector3 pos)
        {
            var node = UnityEngine.Object.Instantiate(icon, parent); //node是图标
            RectTransform temp = node.GetComponent<RectTransform>();
            temp.anchorMin = new Vector2(0, 0.5f);
            temp.anchorMax = new Vector2(0, 0.5f);
            temp.anchoredPosition3D = pos;
            return node;
        }

        /// <summary>
        /// Reads nodeDict without the dirty check, so it sees only nodes present at the last
        /// rebuild. An unknown id returns Vector3.zero.
        /// </summary>
        public Vector3 GetNodeLPositionById(int id)
        {
            if (nodeDict.TryGetValue(id, out UIMapPathNode node))
            {
                return GetAnchoredPos(node.transform);
            }

            return Vector3.zero;
        }

        /// <summary>
        /// Walks up the parent chain to test whether the node is already on the current route.
        /// </summary>
        private bool CheckInPath(PathData pd, UIMapPathNode node)
        {
            while (pd != null)
            {
                if (pd.node == node)
                    return true;
                pd = pd.parent;
            }

            return false;
        }

        /// <summary>
        /// Depth-first search over pathList, skipping nodes already on the route. It returns the
        /// first route found, which need not be the shortest. Recursion depth can reach the node
        /// count.
        /// </summary>
        private PathData FindPath(PathData pd, UIMapPathNode target)
        {
            foreach (LinkData d in pd.node.pathList)
            {
                if (!CheckInPath(pd.parent, d.target))
                {
                    PathData npd = new PathData();
                    npd.node = d.target;
                    npd.parent = pd;
                    if (d.target == target)
                        return npd;
                    var cpd = FindPath(npd, target);
                    if (cpd != null)
                        return cpd;
                }
            }

            return null;
        }

        /// <summary>
        /// Each hop adds three entries: target position, start + tangentA, target + tangentB. Route
        /// A→B→C gives [B, A+tA, B+tB, C, B+tA', C+tB']. Positions are localPosition, not anchored
        /// positions. An unreachable target logs an error and returns null.
        /// </summary>
        public List<Vector3> GetPathDataToNode(int cId, int tId)
        {
            UIMapPathNode cNode = GetNodeByID(cId);
            UIMapPathNode tNode = GetNodeByID(tId);

            PathData pd = new PathData();
            pd.node = cNode;
            PathData rpd = FindPath(pd, tNode);
            if (rpd == null)
            {
                Debug.LogError("地图位置无法到达");
                return null;
            }

            List<UIMapPathNode> rnodeList = new List<UIMapPathNode>();
            // The chain runs from target back to start, so it is reversed to get start-to-target
            // order.
            while (rpd != null)
            {
                rnodeList.Add(rpd.node);
                rpd = rpd.parent;
            }

            rnodeList.Reverse();

            List<Vector3> rList = new List<Vector3>();

            int ict = rnodeList.Count - 1;
            for (var i = 0; i < ict; i++)
            {
                UIMapPathNode node0 = rnodeList[i];
                UIMapPathNode node1 = rnodeList[i + 1];

                foreach (LinkData d in node0.pathList)
                {
                    if (d.target == node1)
                    {
                        Vector3 lp1 = node0.transform.localPosition;
                        Vector3 lp2 = node1.transform.localPosition;
                        Vector3 lp1t1 = lp1 + d.tangentA;
                        Vector3 lp2t2 = lp2 + d.tangentB;
                        rList.Add(lp2);
                        rList.Add(lp1t1);
                        rList.Add(lp2t2);
                        break;
                    }
                }
            }

            return rList;
        }

        /// <summary>
        /// Consumes the triples from GetPathDataToNode, starting at node cId. Each curve starts
        /// where the previous one ended, so data.Length has to be a multiple of 3.
        /// </summary>
        public float CountPathLengthByData(int cId, Vector3[] data, int precision)
        {
            var startPos = GetNodeByID(cId).transform.localPosition;
            float totalLenth = 0;
            int rct = data.Length;
            for (var i = 0; i < rct; i += 3)
            {
                var pos = data[i];
                totalLenth += CurveHelper.CountBezierLength(startPos, data[i + 1], pos, data[i + 2], precision);
                startPos = pos;
            }

            return totalLenth;
        }

        /// <summary>
        /// Needs SetPathIcon to have run, since showIcon is assigned there.
        /// </summary>
        public VELNOZO.VELNOZOWidgetBase GetNodeIconWidget(int id)
        {
            var p = GetNodeByID(id);
            return p.showIcon.GetComponent<VELNOZO.VELNOZOWidgetBase>();
        }

        /// <summary>
        /// Node and icon objects are children and go with this object. The background instance is
        /// released through InstantiateManager.
        /// </summary>
        private void OnDestroy()
        {
            if (mapBGId >= 0)
            {
                InstantiateManager.RemoveInstance(mapBGId);
            }
        }
    }
}
