/*
 * Declares the bubble kinds and a graph node that only carries bubble settings. Its only logic
 * reports FightNodeTypo.Bubble and sets its label in Init; showing the bubble is not done here.
 */
using System;
using UnityEngine;
using XNode;


namespace FightState
{
    /// <summary>
    /// Values are explicit and skip 4 and 5, so anything that stores these as ints must use these
    /// exact numbers rather than positions.
    /// </summary>
    public enum BubbleTypo
    {
        /// <summary>
        /// 气泡id提示
        /// </summary>
        tip = 1,

        /// <summary>
        /// 显示文本
        /// </summary>
        text = 2,
        /// <summary>
        /// 显示图片
        /// </summary>
        texture = 3,
        /// <summary>
        /// 显示问号
        /// </summary>
        question = 6,
        /// <summary>
        /// 显示感叹号
        /// </summary>
        exclamation = 7,
        /// <summary>
        /// 显示名称
        /// </summary>
        roleName = 8
    }

    /// <summary>
    /// 显示气泡
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("界面/气泡", 10)]
    public class BubbleNode : FightBaseNode//继承图基节点类
    {
        /// <summary>
        /// In xNode, Multiple lets several earlier nodes link into enter, while Override on exit
        /// replaces any old link, so this node leads to at most one next node.
        /// </summary>
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.Bubble; } }
        protected override void Init()
        {
            tag = "气泡";
            base.Init();
        }
        public BubbleTypo bubbleTypo = BubbleTypo.tip;
        public string strPara = "";
        public int nunPara = -1;
        /// <summary>
        /// 持续时器
        /// </summary>
        public float stayTime = 1;
        /// <summary>
        /// 提示类型
        /// </summary>
        public int tipType = 1;

        public float size = -1;
        public Vector3 offset = Vector3.zero;
        public bool removeOnComplete = false;
    }
}
