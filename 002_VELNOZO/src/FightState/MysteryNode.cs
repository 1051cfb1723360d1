/*
 * Three graph nodes carry settings for an entity: playing an effect by id, moving to a position of
 * a chosen kind at a given speed, and showing a HUD element of a chosen kind for a time. Of the
 * three, only the effect node overrides GetEffectList, so only it feeds ids into the effect sets
 * that EntryNode merges.
 */
using System;
using System.Collections.Generic;
using XNode;
using UnityEngine;
using FightState;
using Sirenix.OdinInspector;
using static UnityEngine.UI.GridLayoutGroup;

namespace FightState
{
    [Serializable]
    [CreateNodeMenu("秘境/实体播放特效(秘)", 10)]
    public class MysteryEntityPlayEffectNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.MysteryEntityPlayEffect; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        public int effectId = -1;//特效ID
        public bool useRange = true;// 是否分组
        public bool mustExe = true;//是否强制执行本次需求

        protected override void Init()
        {
            this.tag = "秘境实体播放特效";

            base.Init();
        }

        /// <summary>
        /// Returns effectId as a one-item list without checking it, so the default -1 is passed on
        /// as an id.
        /// </summary>
        public override List<int> GetEffectList()
        {
            List<int> lst = new List<int>();
            lst.Add(this.effectId);

            return lst;
        }
    }

    [Serializable]
    [CreateNodeMenu("秘境/实体位置(秘)", 10)]
    public class MysteryEntitySetPosNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.MysteryEntitySetPos; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        /// <summary>
        /// Explicit values keep each member's stored number fixed, since Unity serializes enum
        /// fields as integers.
        /// </summary>
        public enum PosType
        {
            local = 1,
            grid = 2,
            relativePlayer = 3
        }

        public float speed = 0f;// 移动速度，瞬移时写0 单位：3D单位/s
        public Vector3 dstPos = Vector3.zero;// 目标位置
        public PosType posType = PosType.local;// 位置类型
        /// <summary>
        /// No initializer, so this starts false, unlike mustExe on the effect node.
        /// </summary>
        public bool mustExe;//是否强制执行本次需求

        protected override void Init()
        {
            this.tag = "实体位置移动";
            base.Init();
        }
    }

    [Serializable]
    [CreateNodeMenu("秘境/实体显示HUD(秘)", 10)]
    public class MysteryEntityShowHUDNode : FightBaseNode
    {
        public override FightNodeTypo NodeTypo
        {
            get { return FightNodeTypo.MysteryEntityShowHUD; }
        }

        [Input(connectionType = ConnectionType.Override)]
        [HideInInspector]
        public Empty enter;

        [Output(ShowBackingValue.Never, ConnectionType.Multiple)]
        [HideInInspector]
        public Empty exit;

        public enum HUDType
        {
            Talk = 0,//对话
            gantan = 1,//感叹号
            randomTalk = 2,//随机对话
        }

        /// <summary>
        /// Separate from MysteryEntitySetPosNode.PosType: here grid is 1 and there it is 2, so the
        /// numbers do not carry across.
        /// </summary>
        public enum PosType
        {
            grid = 1,
            relativePlayer = 2,
        }

        public HUDType hudType=HUDType.Talk;
        /// <summary>
        /// showTime starts at 0 and idParam at -1; strParam starts empty rather than null.
        /// </summary>
        public float showTime=0f;
        public string strParam="";//字符串参数
        public int idParam = -1;//id参数

        protected override void Init()
        {
            this.tag = "实体显示HUD";
            base.Init();
        }
    }
}
