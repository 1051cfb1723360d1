/*
 * Draws connecting lines for a tree of VELNOZOTreeNode objects and runs glowing points along it.
 * DrawAllLine starts at each leaf in tailNodes and climbs through parent transforms, creating one
 * rotated and stretched line for each node that has none yet. SetLineHL swaps line sprites to the
 * highlight sprite for a number of steps up from a node, and ResetAllLine swaps them back.
 * CreateAllLightPoints fills a pool of light points; StartPointAnim then places one on an ancestor
 * of a leaf and loops it along the next one or two ancestors. Each node's parentLine links it to
 * its line, which is how highlighting climbs the tree.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 创建一颗树，以及树的高亮流动
/// 暂时写死内容，如果用于通用请增加动态参数的支持
/// 用在Lua时里面由lua源码实现容器数据生成
/// </summary>
public class VELNOZOTreeLineMap : MonoBehaviour
{
    /// <summary>
    /// 父子连线的线条宽度
    /// </summary>
    public int lineWidth = 10;

    /// <summary>
    /// 由外部配置，提前知道最大层级和度
    /// 这样生成一次后，所有线条都已知，无需多次生成
    /// </summary>
    public int maxLevel = 2;    //可配置

    /// <summary>
    /// 由外部配置最大度：简单树：一个父节点允许几个子节点，简单树
    /// </summary>
    public int maxDegree = 1;   //可配置

    /// <summary>
    /// 步进长度：每前进一步就是达到一个stepLength父节线长度
    /// 高亮线的范围从叶子节点开始算起，在第几个step达成
    /// </summary>
    public int stepLength = 1;
    public float duration = 1f;

    /// <summary>
    /// 总的流光点数量，在使用过程中一般不会变
    /// 如果需要更多，则从当前节点调用到达最末节点的距离长度/流光点数量
    /// 得到单个点允许移动的距离，再调用到达末尾节点的距离长度/单个点移动距离 = 第X个点必须在多少秒运行
    /// </summary>
    public int pointMaxCount = 1;

    /// <summary>
    /// 整体流光点的运行速度 
    /// </summary>
    public float pointMoveSpeed = 1;

    //配置
    /// <summary>
    /// 配置表数据库,根节点在前，子节点在后
    /// </summary>
    public GameObject linePrefab;
    public VELNOZOTreeNode root;//根节点

    public Sprite normalSprite;
    public Sprite hlSprite;
    public GameObject pointPrefab;
    public Transform pointRoot;

    /// <summary>
    /// 只存储最后的节点(叶子)，可以回溯出父节点
    /// 存储顺序按layout自动
    /// </summary>
    public List<VELNOZOTreeNode> tailNodes;

    /// <summary>
    /// 保存所有连接线
    /// </summary>
    private List<GameObject> allLines = new List<GameObject>();

    /// <summary>
    /// 保存所有的流动光点
    /// </summary>
    private List<GameObject> allLightPoints = new List<GameObject>();

    private int temp;
 

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < tailNodes.Count; i++)
        {
            // Leaf ids follow their order in tailNodes, so these ids and the rootIndex passed to
            // StartPointAnim refer to the same entries.
            tailNodes[i].id = i;
        }
    }

    void OnDestroy()
    {
        foreach (var go in allLightPoints)
        {
            // Tweens on the light points are killed so they stop together with this object.
            go.transform.DOKill(false);
        }
    }

    //画出所有的线条
    public void DrawAllLine()
    {
        //线条正常的素材没有，不画线了
        if (normalSprite == null)
        {
            return;
        }

        // Only destroyed lines are dropped from the list. Existing line objects stay listed, and
        // nodes keep their parentLine, so those lines are not redrawn.
        allLines.RemoveAll(line => line == null);

        temp = 0;
        foreach (var node in tailNodes)
        {
            //暂时只考虑一个子节点只有一个父节点,自动从叶子节点画到根节点，同时不重复
 
            temp++;
            DrawOneLine(node);
        }
    }

    private void DrawOneLine(VELNOZOTreeNode node)
    {
        // Only objects whose name starts with node get a line, so climbing stops at the first
        // ancestor with another name.
        if (!node.transform.name.StartsWith("node"))
        {
            return;
        }

        // Nodes at level 1 get no line, and the climb ends there.
        if (node.level == 1)
        {
            return;
        }


        //如果当前节点已经生成了线条，则不生成其父节点的线条
        if (node.parentLine != null)
        {
            // A node that already has a line had its ancestors visited when that line was drawn,
            // so the climb stops here and shared ancestors do not get duplicate lines.
            return;
        }

        // A free name is looked for under the parent; when all maxDegree names at this level are
        // taken, no line is drawn and the climb ends.
        var lineName = CheckLineName(node.level,node.transform.parent);
        if (lineName == null)
        {
            return;
        }

        // The line is created under the parent node, so it lives in the parent's space, where the
        // child's anchoredPosition is treated as the offset from parent to child.
        var lineObj = Instantiate(linePrefab,node.transform.parent.transform);
        lineObj.name = lineName;
        lineObj.SetActive(true);
        node.parentLine = lineObj.transform;

        //存储所有画出来的线条，方便以后处理
        allLines.Add(lineObj);

        var image = lineObj.GetComponent<Image>();
        image.sprite = normalSprite;

        var rect = lineObj.transform as RectTransform;
        var anchoredPosition = (node.transform as RectTransform).anchoredPosition;
        // The line is placed halfway to the child; for example a child at (200,100) puts the line
        // at (100,50).
        rect.anchoredPosition = new Vector2(anchoredPosition.x/2,anchoredPosition.y/2);

        //计算角度
        float angle = Vector2.Angle(Vector2.right, anchoredPosition);
        // The unsigned angle takes the sign of y. For example, (-100,-100) gives 135, which
        // becomes -135.
        if (anchoredPosition.y < 0)
        {
            angle = -angle;
        }
        // For example, a child at (0,100) gives 90 degrees, so the line points straight up.
        rect.localEulerAngles = new Vector3(0, 0, angle);

        //计算线条长度
        var offset = anchoredPosition.magnitude;
         
        var size = rect.sizeDelta;
        size.x = offset;
        size.y = lineWidth;
        // The length is the distance to the child, for example (300,400) gives 500, and the
        // thickness is lineWidth.
        rect.sizeDelta = size;

        //父节点
        var parentNode = node.transform.parent.GetComponent<VELNOZOTreeNode>();
        if (parentNode != null)
        {
            // The recursion climbs one parent per call until one of the checks above stops it.
            DrawOneLine(parentNode);
        }
    }

    /// <summary>
    /// Returns the first name line{level}-{i}, with i from 1 to maxDegree, that is not yet present
    /// under t; for example with maxDegree 2 and line3-1 present it returns line3-2, and with both
    /// present it returns null.
    /// </summary>
    private string CheckLineName(int level, Transform t)
    {
        for (int i = 1; i <= maxDegree; i++)
        {
            string name = string.Format("line{0}-{1}", level, i);
            var tf = t.Find(name);
            if (tf == null)
            {
                return name;
            }
        }   
        return null;
    }

    public void SetMaxLevel(int level)
    {
        maxLevel = level;
        // Levels below 2 are raised to 2; SetLineHL rejects steps above maxLevel.
        if (maxLevel < 2)
        {
            maxLevel = 2;
        }
    }

    public void SetDegree(int degree)
    {
        // Degrees below 1 are raised to 1 so CheckLineName tries at least one name.
        maxDegree = degree;
        //至少是叶子节点的degree
        if (maxDegree < 1)
        {
            maxDegree = 1;
        }
    }



    public List<GameObject> GetTailNodes()
    {
        // Returns a new list of the leaves' GameObjects in tailNodes order, so callers that change
        // it do not alter tailNodes.
        List<GameObject> retNodes = new List<GameObject>();
        for (int i = 0; i < tailNodes.Count; i++)
        {
            retNodes.Add(tailNodes[i].gameObject);
        }
        return retNodes;
    }

    //将所有的线都重置为正常状态
    public void ResetAllLine(bool isNative)
    {
        if (normalSprite == null)
        {
            return;
        }

        //遍历恢复库存数据
        foreach (var go in allLines)
        {
            var image = go.GetComponent<Image>();
            image.sprite = normalSprite;
            if (isNative)
            {
                // isNative also resets each line to the sprite's native size, which replaces the
                // length and width set when the line was drawn.
                image.SetNativeSize();
            }
        }
    }

    /// <summary>
    /// 设置某个节点到走向根节点的第N个（从1开始）父节点高亮步进节点范围
    /// 当达到的第N个父节点如果没有在真实线路list中，则返回往回返的同样步长，达不到则到原点，所有线条都会被高亮
    /// </summary>
    /// <param name="nodeObj">要高亮线路的节点</param>
    /// <param name="step">达到第几个父节点的父节点线条（全部高亮）</param>
    /// <param name="isNative">高亮后是否重置本地尺寸</param>
    public void SetLineHL(GameObject nodeObj, int step, bool isNative)
    {
        // The step must be from 1 to maxLevel and a highlight sprite must be set; otherwise
        // nothing changes.
        if (step < 1)
        {
            return;
        }

        if (step > maxLevel)
        {
            return;
        }

        if (hlSprite == null)
        {
            return;
        }

        // For example step 2 with stepLength 1 highlights up to two lines, climbing from the node.
        var maxSteplength = step * stepLength;

        //当前步进
        int curTimes = 0;

        //原点步进
        int targetTimes = maxSteplength;

        SetParentLineHL(nodeObj, isNative, curTimes, targetTimes);
 
    }

    private void SetParentLineHL(GameObject nodeObj, bool isNative, int curTimes, int targetTimes)
    {   
        // The climb stops after targetTimes lines, at a node without a line, or at an object
        // without VELNOZOTreeNode.
        if (curTimes >= targetTimes)
        {
            return;
        }

        var thisNode = nodeObj.GetComponent<VELNOZOTreeNode>();
        if (thisNode == null)
        {
            return;
        }
        
        //不为null才执行逻辑
        if (thisNode.parentLine != null)
        {
            var parentLineImg =thisNode.parentLine.GetComponent<Image>();
            parentLineImg.sprite = hlSprite;
            if (isNative)
            {
                parentLineImg.SetNativeSize();
            }

            curTimes++;

            // The next call works on the parent's own line, so each call highlights the line
            // between one node and its parent.
            SetParentLineHL(thisNode.transform.parent.gameObject, isNative, curTimes, targetTimes);
        }
    }


    /// <summary>
    /// 创建所有的灯光特效
    /// </summary>
    public void CreateAllLightPoints()
    {
        if (pointPrefab == null || pointRoot == null)
        {
            return;
        }

        // Points created earlier are removed before the new ones are made.
        RemoveAllLightPoints();
        for (int i = 0; i < pointMaxCount; i++)
        {
            var obj = Instantiate(pointPrefab, pointRoot);
            // Points are named point0, point1 and so on, matching their index in allLightPoints,
            // which StartPointAnim uses.
            obj.name = "point" + i.ToString();
            obj.SetActive(true);
         
            allLightPoints.Add(obj);
        }
    }

    //停止所有的光点运动,等下次初始化进来的时候重新设置然后开始运行
    public void HideAllLightPoints()
    {
        foreach (var point in allLightPoints)
        {
            // Hidden points keep their tweens; DOAnim activates a point again when it is
            // restarted.
            point.SetActive(false);
        }
    }

    public void RemoveAllLightPoints()
    {
        // The point objects are destroyed after their tweens are killed.
        foreach (var point in allLightPoints)
        {
            point.transform.DOKill(false);
            Destroy(point);
        }
        allLightPoints.Clear();
    }

    //初始化灯光特效（设置初始位置，开启运动）
    //pointIndex：第几个灯光
    //rootIndex：从第几个末端节点开始运动
    //step：总共走几步
    //本质是计算初始位置、开启动画
    public void StartPointAnim(int pointIndex,int rootIndex,int step)
    {
        //1.设置初始位置
        SetStartPoint(pointIndex,rootIndex,step);

        //2.开启动画
        DOAnim(pointIndex);
    }

    /// <summary>
    /// pointIndex and rootIndex must be valid indexes into allLightPoints and tailNodes.
    /// </summary>
    private void SetStartPoint(int pointIndex, int rootIndex, int step)
    {
        //初始化特效
        var pointObj = allLightPoints[pointIndex];
        var tailNode = tailNodes[rootIndex];

        //setp步最终走到了哪个节点
        var steplength = step * stepLength;

        // For example stepLength 1 and step 2 start the point two ancestors above the leaf, or at
        // the topmost node reached if the tree is shorter.
        var endNode = GetParentNodeByLevel(tailNode, steplength);

        //设置点为该节点的子节点
        pointObj.transform.SetParent(endNode.transform);
 
        //初始位置设置为中心位置
        (pointObj.transform as RectTransform).anchoredPosition = Vector3.zero;
    }

    private void DOAnim(int pointIndex)
    {
        //开始高亮运动
        var light = allLightPoints[pointIndex];
        light.SetActive(true);


        // The point's parent is the start node set by SetStartPoint, so the point must be placed
        // before this runs.
        var node = light.transform.parent.GetComponent<VELNOZOTreeNode>();

        //至少走一节
        var firstNode = GetParentNodeByLevel(node, 1);

        //根据两点坐标不同，两点之间请求路径也会不同，动画时间加长一点
        var secondNode = GetParentNodeByLevel(firstNode, 1);
        Vector3[] nodes;
        var pathDuration = duration;
        // With two ancestors the path covers two hops and gets twice the duration; for example
        // duration 1 gives 2 seconds.
        if (secondNode != null)
        {
            nodes = new Vector3[2];
            nodes[0] = firstNode.transform.position;
            nodes[1] = secondNode.transform.position;
            pathDuration = duration * 2;
        }
        else
        {
            nodes = new Vector3[1];
            nodes[0] = secondNode.transform.position;
        }


        //以终点为中心做轨迹点运动动画（点上有明显特效）
        light.transform.DOKill(false);
        // The path runs from the point's position through the ancestors' world positions and
        // repeats forever. Earlier tweens on the point are killed first so the loops do not stack.
        Common.DoTweenHelper.DOPath(light.transform, nodes, pathDuration, PathType.Linear, PathMode.Full3D, 10, null).SetLoops(-1);
    }

    /// <summary>
    /// 获得父级节点的第几个步进
    /// </summary>
    /// <param name="node"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    private VELNOZOTreeNode GetParentNodeByLevel(VELNOZOTreeNode node, int level)
    {
        // A level of 0 returns the node itself; otherwise the search climbs up to level parents.
        if (level == 0)
        {
            return node;
        }

        temp = 0;
        VELNOZOTreeNode retNode;
        GetParentNode(node, out retNode, temp, level);
        return retNode;
    }

    /// <summary>
    /// 递归获得父节点
    /// </summary>
    /// <param name="node"></param>
    /// <param name="outNode"></param>
    /// <param name="steps"></param>
    /// <param name="level"></param>
    private void GetParentNode(VELNOZOTreeNode node, out VELNOZOTreeNode outNode, int steps, int level)
    {
        // This reads the parent transform's VELNOZOTreeNode, so a non-node object between nodes
        // ends the climb.
        var parentNode = node.transform.parent.GetComponent<VELNOZOTreeNode>();
        outNode = parentNode;

        steps++;
        // If there is no parent node past the top, the current node is returned instead,
        // whether or not the step count is reached.
        if (steps >= level || outNode == null)
        {
            //到达叶子节点则原路返回
            if (outNode == null)
            {
                outNode = node;
            }
            return;
        }

        // The recursive call overwrites outNode, so the result is the node found at the last step;
        // for example level 3 from a leaf with only two ancestors returns the second ancestor.
        GetParentNode(parentNode, out outNode, steps, level);
    }
}
