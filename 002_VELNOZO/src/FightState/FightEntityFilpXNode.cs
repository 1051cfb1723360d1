/*
 * Fight-specific counterpart of the horizontal-flip node: it has the same ports and faceTo flag,
 * but it reports FightNodeTypo.FightEntityFilpX and its own label, so code keyed on the type id
 * treats it separately.
 */
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 战斗水平翻转节点
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("实体/水平翻转(战)", 10)]
    public class FightEntityFilpXNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.FightEntityFilpX; } }
        protected override void Init()
        {
            tag = "水平翻转(战)";
            base.Init();
        }
        //用以连续翻转
        public bool faceTo;
    }
}
