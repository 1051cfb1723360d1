/*
 * Declares two fight-graph nodes with a narrower box in the editor. One holds a camera move: a
 * position tagged worldPos or cellPos, a move-to-player flag and a speed. The other names an
 * entity by cell type, ID and position, with a fade-out time. Both use the usual enter and exit
 * ports, so FightBaseNode can chain them.
 */
using XNode;
using UnityEngine;
using FightStateReport;

namespace FightState
{
    [System.Serializable]
    [CreateNodeMenu("秘境/秘境镜头移动", 100)]
    [NodeWidth(196)]
    public class MysteryCameraMoveNode : FightBaseNode
    {
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;

        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;

        public PosType eposType;
        /// <summary>
        /// PosType only labels pos; nothing in this class converts between the two kinds.
        /// </summary>
        public enum PosType
        {
            worldPos,
            cellPos,
        }
        public Vector3 pos;
        public bool moveToPlayer;
        public bool MustExt = true;
        public float moveSpeed = 1.0f;
        public override FightNodeTypo NodeTypo => FightNodeTypo.MysteryCameraMove;

        protected override void Init()
        {
            tag = "秘境镜头移动";
            base.Init();
        }
    }

    [System.Serializable]
    [CreateNodeMenu("秘境/秘境移除实体", 100)]
    [NodeWidth(196)]
    public class MysteryEntityRemoveNode : FightBaseNode
    {
        [HideInInspector]
        [Input(connectionType = ConnectionType.Override)]
        public Empty enter;

        [HideInInspector]
        [Output(connectionType = ConnectionType.Multiple)]
        public Empty exit;

        public Vector3 pos;
        public IsoTilemapGame.CellType entityType;
        public int entityId;
        public float fadeOutTime;

        public override FightNodeTypo NodeTypo => FightNodeTypo.MysteryEntityRemove;

        protected override void Init()
        {
            tag = "秘境移除实体";
            base.Init();
        }
    }
}
