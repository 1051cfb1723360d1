/*
 * Factories that attach a mover component to an effect object and configure it in a fixed order;
 * none of them calls Run. The first Create picks the mover from param[0], downgrades tracing path
 * types to plain ones when no target is given, then calls SetParams, SetPositions, the optional
 * speed override, AcceptGroup for volleys and SetTracing. The second Create looks up a named
 * ballistics config and, by its path type, builds an attach mover, a line renderer with different
 * end-link settings, or an EffectMovePath. CreateAttach builds the attach mover for a named config
 * on a given creature. A failed config lookup or component creation returns null, and a failed
 * config lookup also logs an error.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using EntitySystem;

namespace EffectSystem
{
    /// <summary>
    /// 特效轨迹生成器
    /// </summary>
    public static class EffectMoveCreator
    {
        /// <summary>
        /// 根据Move.Action创建特效
        /// </summary>
        public static EffectMoveBase Create(EffectObjectBase obj, List<int> param, Vector3 srcPos, Vector3 endPos, IGameEntity targetCreature = null, int groupIndex = 0, int groupCount = 1, float speed = 0)
        {
            EffectMoveBase effectMove = null;
            EffectMoveType type = (EffectMoveType)param[0];
            // Without a target, the trace variants are swapped for their plain path counterparts,
            // so no homing mover is created without something to home on.
            if (targetCreature == null)
            {
                switch (type)
                {
                    case EffectMoveType.eEffectMove2PointsPathTrace:
                        type = EffectMoveType.eEffectMove2PointsPath;
                        break;
                    case EffectMoveType.eEffectMove3PointsPathTrace:
                        type = EffectMoveType.eEffectMove3PointsPath;
                        break;
                    default:
                        break;
                }
            }
            // Returns null when the effect object cannot supply a mover of this type.
            effectMove = obj.AddAttachMovement(type);
            if (effectMove == null)
                return null;
            // SetParams must precede SetPositions: EffectMove3PointsPath builds its control point
            // from the MidHigh, MidT and Rot set by SetParams.
            effectMove.SetParams(param);
            effectMove.SetPositions(srcPos, endPos);
            // Applied after SetParams so a positive override wins over the configured speed.
            if (speed > 0)
                effectMove.Speed = speed;
            // 在多发情况下的组信息
            if (groupCount > 1)
                effectMove.AcceptGroup(groupIndex, groupCount);

            // Only movers reporting IsTracing receive the target.
            if (effectMove.IsTracing && targetCreature != null)
                effectMove.SetTracing(targetCreature.entityPtr);

            return effectMove;
        }

        /// <summary>
        /// 根据指定类型创建特效
        /// </summary>
        public static EffectMoveBase Create(EffectObjectBase obj, string name, Vector3 srcPos, Vector3 endPos, IGameEntityPtr SrcPtr, IGameEntityPtr TargetPtr, int groupIndex, int groupCount, float speed)
        {
            EffectMoveBase effectMove = null;

            EffectBallisticsConfig effectCfg = null;
            if (!Singleton<EffectBallisticsManager>.Instance().BallisticsDict.TryGetValue(name, out effectCfg))
            {
                Debug.LogErrorFormat("unable to find EffectBallisticsConfig {0}", name);
                return null;
            }


            switch (effectCfg.PathType)
            {
                case ePathType.Attach:
                    // SetTracing runs before Accept, so the target is known before the config is
                    // applied.
                    effectMove = obj.AddAttachMovement(EffectMoveType.eEffectMovePathAttach);
                    if (effectMove == null)
                        return null;
                    effectMove.SetTracing(TargetPtr);
                    effectMove.Accept(effectCfg, groupIndex);
                    break;
                case ePathType.Line:
                    EffectMoveLineRenderer line = obj.AddAttachMovement(EffectMoveType.eEffectMoveLineRenderer) as EffectMoveLineRenderer;
                    line.SetConfig(effectCfg, groupIndex);
                    // SetParing takes the target pointer first and the source pointer second.
                    line.SetParing(TargetPtr, SrcPtr);
                    line.SetPositions(srcPos, endPos);
                    // Line, LinkSrcOnly and LinkDstOnly differ only in the two UnLink flags; Link
                    // leaves the default linking.
                    line.UnLink(true, true);               // 单纯的直线, 两端都不跟随
                    effectMove = line;
                    break;
                case ePathType.Link:
                    EffectMoveLineRenderer link = obj.AddAttachMovement(EffectMoveType.eEffectMoveLineRenderer) as EffectMoveLineRenderer;
                    link.SetConfig(effectCfg, groupIndex);
                    link.SetParing(TargetPtr, SrcPtr);
                    link.SetPositions(srcPos, endPos);
                    effectMove = link;
                    break;
                case ePathType.LinkSrcOnly:
                    EffectMoveLineRenderer linkSrc = obj.AddAttachMovement(EffectMoveType.eEffectMoveLineRenderer) as EffectMoveLineRenderer;
                    linkSrc.SetConfig(effectCfg, groupIndex);
                    linkSrc.SetParing(TargetPtr, SrcPtr);
                    linkSrc.SetPositions(srcPos, endPos);
                    linkSrc.UnLink(false, true);
                    effectMove = linkSrc;
                    break;
                case ePathType.LinkDstOnly:
                    EffectMoveLineRenderer linkDst = obj.AddAttachMovement(EffectMoveType.eEffectMoveLineRenderer) as EffectMoveLineRenderer;
                    linkDst.SetConfig(effectCfg, groupIndex);
                    linkDst.SetParing(TargetPtr, SrcPtr);
                    linkDst.SetPositions(srcPos, endPos);
                    linkDst.UnLink(true, false);
                    effectMove = linkDst;
                    break;
                default:
                    // SetPositions must come before Accept, because Accept builds the path from
                    // the stored start and end points; SetTracing(null) leaves m_Tracing false, so
                    // the path ends by timeout.
                    EffectMovePath path = obj.AddAttachMovement(EffectMoveType.eEffectMovePath) as EffectMovePath;
                    if (TargetPtr != null)
                    {
                        path.SetTracing(TargetPtr);
                        path.SetPositions(srcPos, endPos);
                    }
                    else
                    {
                        path.SetTracing(null);
                        path.SetPositions(srcPos, endPos);
                    }
                    // Speed is read later by Run, not by Accept.
                    path.Speed = speed;
                    path.Accept(effectCfg, groupIndex);
                    effectMove = path;
                    break;
            }

            return effectMove;
        }

        /// <summary>
        /// 缠绕在身上的特效
        /// </summary>
        public static EffectMoveBase CreateAttach(EffectObjectBase obj, IGameEntity creature, string name, int index)
        {
            EffectBallisticsConfig effectCfg = null;
            if (!Singleton<EffectBallisticsManager>.Instance().BallisticsDict.TryGetValue(name, out effectCfg))
            {
                Debug.LogErrorFormat("unable to find EffectBallisticsConfig {0}", name);
                return null;
            }

            EffectMoveBase effectMove = obj.AddAttachMovement(EffectMoveType.eEffectMovePathAttach);
            if (effectMove == null)
                return null;

            // 这个类型实际上有默认绑定戳人位置, 但是需要设置跟随
            effectMove.SetTracing(creature.entityPtr);
            effectMove.Accept(effectCfg, index);

            return effectMove;
        }
    }
}
