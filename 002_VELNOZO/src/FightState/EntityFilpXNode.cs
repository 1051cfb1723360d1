/*
 * Holds a horizontal-flip step for a fight graph. Apart from its label and type id it carries only
 * the faceTo flag, and it performs no flip itself.
 */
using UnityEngine;
using XNode;

namespace FightState
{
    /// <summary>
    /// 水平翻转节点
    /// </summary>
    [System.Serializable,
    XNode.Node.CreateNodeMenu("实体/水平翻转", 10)]
    public class EntityFilpXNode : FightBaseNode//继承图基节点类
    {
        [Input(ShowBackingValue.Unconnected, ConnectionType.Multiple), HideInInspector]
        public Empty enter;     //输入端口
        [Output(ShowBackingValue.Never, ConnectionType.Override), HideInInspector]
        public Empty exit;//输出端口
        public override FightNodeTypo NodeTypo { get { return FightNodeTypo.EntityFilpX; } }
        protected override void Init()
        {
            tag = "水平翻转";
            base.Init();
        }
        //用以连续翻转
        public bool faceTo;
    }
}
