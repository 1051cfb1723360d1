using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 挂在tree节点上
/// </summary>
public class VELNOZOTreeNode : MonoBehaviour 
{
    /// <summary>
    /// 父线条，活动光点不要挂在当前线条下，否则会在阵营通过本地尺寸来拉伸该背景图 
    /// </summary>
    public Transform parentLine;
    /// <summary>
    /// Level 1 marks top nodes that get no line to their parent.
    /// </summary>
    public int level;

    public int id;
}
