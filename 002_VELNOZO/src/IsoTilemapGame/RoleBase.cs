/*
 * Moves a tilemap character from cell to cell with DOTween and reports progress to Lua callbacks.
 * MoveToPosition finds a path (a single step for neighbouring cells, A* otherwise) and
 * HandleMovePath takes one cell at a time into MoveTo, whose tween completion updates position and
 * calls HandleMovePath again until the list empties and the path callback gets complete. Per-cell
 * link data can turn a step into a waypoint path, a cubic Bezier or a flight. A flight, also used
 * when no path exists and autoToFly is set, is a jump up, a mounted Bezier flight on another
 * sorting layer, then a jump down. StopMovePath clears the callbacks and, on break, kills the
 * tween and restores flight state; LateUpdate updates facing while freshToward is set.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using Lua;
using ConfigData;
using System;
using Common;


namespace IsoTilemapGame
{
    public class RoleBase : TilemapObject
    {
        /// <summary>
        /// These integer values are what the Lua path callbacks receive.
        /// </summary>
        private enum MoveCBType
        {
            complete = 0,
            samePos,
            noPath,
            breakMove,
            flyComplete,
        }

        /// <summary>
        /// Passed as an integer to the step callback to tell Lua which kind of step is running.
        /// </summary>
        private enum MoveType
        {
            Default = 0,
            Pos,
            Path,
            Bezier,
        }
        /// <summary>
        /// 移动速度
        /// </summary>
        public float moveSpeed = 1f;

        /// <summary>
        /// m_IsMoving gates HandleMovePath, m_IsFlying marks a flight in progress, and
        /// m_FlySavedLayer keeps the sorting layer to restore if a flight is broken off.
        /// </summary>
        private bool m_IsMoving = false;
        private bool m_IsFlying = false;
        private int? m_FlySavedLayer;

        /// <summary>
        /// 路径列表
        /// </summary>
        private List<Vector3Int> m_PathList;
        /// <summary>
        /// 路径完成回调
        /// </summary>
        private LuaFunction pathCallback;

        /// <summary>
        /// 每一步的移动回调
        /// </summary>
        private LuaFunction stepCallback;

        /// <summary>
        /// 插值器
        /// </summary>
        private Tween m_Tweener;

        /// <summary>
        /// 地图移动配置ID
        /// </summary>
        private int m_MoveConfig;

        /// <summary>
        /// While freshToward is set, LateUpdate turns the role along its movement since the
        /// previous frame.
        /// </summary>
        private bool freshToward = false;
        private Vector3 lastPos;

        /// <summary>
        /// Fly config IDs and speed; a flySpeed of 0 or less falls back to the post-fly config
        /// speed.
        /// </summary>
        private int flyCfg1;
        private int flyCfg2;
        private float flySpeed;
        private bool autoToFly;

        public override void Init(int type, int mapId, int cfgId, int sortingLayerId, Vector3 offset, Vector3Int pos)
        {
            base.Init(type, mapId, cfgId, sortingLayerId, offset, pos);
            // -1 makes SetFlyArgs take the defaults from MapManager.setting.
            SetFlyArgs(-1, 0, 0);
        }

        public void SetFlyArgs(int cfgId1, int cfgId2, float speed)
        {
            if (cfgId1 < 0)
            {
                var setting = MapManager.setting;
                this.flyCfg1 = setting.flyCfg1;
                this.flyCfg2 = setting.flyCfg2;
                this.flySpeed = setting.flySpeed;
            }
            else
            {
                this.flyCfg1 = cfgId1;
                this.flyCfg2 = cfgId2;
                this.flySpeed = speed;
            }
        }

        public void SetMoveArgs(int[] args)
        {
            // args are [fly config 1, fly config 2, speed, autoToFly flag]; with fewer than four
            // entries nothing changes, including autoToFly.
            if (args.Length < 4) return;
            SetFlyArgs(args[0], args[1], args[2]);
            autoToFly = args[3] == 1;
        }

        void LateUpdate()
        {
            if (freshToward)
            {
                // Faces from the last frame's position toward the current one, which follows
                // curved paths.
                SetToward(transform.position, lastPos, false);
                lastPos = transform.position;
            }
        }

        void BeginSetToward()
        {
            freshToward = true;
            lastPos = transform.position;
        }

        void EndSetToward()
        {
            freshToward = false;
        }

        /// <summary>
        /// Moves one step to pos and hands the speed used to callback when done. Duration is
        /// distance / (speed * speedScale): a distance of 2 at speed 1 with scale 0.5 takes 4
        /// seconds.
        /// </summary>
        public void MoveTo(Vector3Int pos, Action<float> callback, float speed = 0f)
        {
            var targetPos = MapManager.GetCellCenterWorld(mapId, pos);
            var tempV = targetPos - transform.position;

            SetToward(targetPos, transform.position, false);

            speed = speed > 0 ? speed : moveSpeed;
            var speedScale = CountSpeedScale(pos);
            // Killing a running tween stops its OnComplete from firing, so an older step cannot
            // report or advance the path.
            if (m_Tweener != null && m_Tweener.IsActive())
            {
                m_Tweener.Kill();
            }
            m_Tweener = null;
            int moveType = (int)MoveType.Default;
            bool flyMove = false;

            //[curId][nexId]
            var linkData = MapManager.GetCellLinkData(mapId, position)?.GetDirectionData(pos);
            // Link data describes the move from the current cell toward pos; without it the step
            // is a plain linear move.
            if (linkData != null)
            {
                // The link's own speed scale multiplies the averaged cell scale and also sets the
                // animator speed.
                speedScale *= linkData.speedScale;
                var speedTemp = speed * speedScale;
                SetAnimatorSpeed(speedScale);
                float seconds = tempV.magnitude / speedTemp;

                switch (linkData.linkType)
                {
                    case LinkType.Pos:
                        {//单点移动
                            // No tween is made for a flight step; HandleFlyToPosition builds its
                            // own below.
                            if (linkData.useFly)
                            {//飞行模式
                                flyMove = true;
                            }
                            else
                            {
                                m_Tweener = transform.DOMove(targetPos, seconds);
                                SetEase(linkData.timeCurve, linkData.ease);
                            }
                            moveType = (int)MoveType.Pos;
                            break;
                        }
                    case LinkType.Path:
                        {//自定义路径
                            var path = GetNormalPathList(targetPos, linkData);
                            m_Tweener = transform.DOPath(path.ToArray(), seconds, PathType.Linear, PathMode.Full3D);
                            SetEase(linkData.timeCurve, linkData.ease);
                            // Path and Bezier moves change direction along the way, so facing is
                            // updated every frame until the step ends.
                            BeginSetToward();
                            moveType = (int)MoveType.Path;
                            break;
                        }
                    case LinkType.Bezier:
                        {//贝塞尔曲线
                            var spos = MapManager.GetCellCenterWorld(mapId, position);
                            var path = GetBezierPathList(spos, targetPos, linkData);
                            m_Tweener = transform.DOPath(path.ToArray(), seconds, PathType.CubicBezier, PathMode.Full3D);
                            m_Tweener.SetEase(linkData.ease);
                            SetEase(linkData.timeCurve, linkData.ease);
                            BeginSetToward();
                            moveType = (int)MoveType.Bezier;
                            break;
                        }
                    default:
                        break;
                }
            }
            if (!flyMove)
            {
                // Covers missing link data and link types with no case, giving a linear move.
                if (m_Tweener == null)
                {
                    float speedTemp = speed * speedScale;
                    SetAnimatorSpeed(speedScale);
                    float seconds = tempV.magnitude / speedTemp;
                    m_Tweener = transform.DOMove(targetPos, seconds);
                    SetEase(-1, Ease.Linear);
                }
                // The step callback is called with false at the start and true at the end of each
                // step.
                stepCallback?.Call(moveType, false);
                m_Tweener.OnComplete(() =>
                {
                    // position changes only when the tween completes, so during the move it still
                    // names the starting cell.
                    position = pos;
                    SetAnimatorSpeed(1f);
                    EndSetToward();
                    stepCallback?.Call(moveType, true);
                    callback?.Invoke(speed);
                });
                return;
            }
            {
                // The animator state is saved because the flight changes animations, and it is
                // restored on landing.
                var animId = entity.m_StateID;
                stepCallback?.Call(moveType, false);
                HandleFlyToPosition(pos, (mtype) =>
                {
                    entity.RunAnimator(animId);
                    SetAnimatorSpeed(1f);
                    stepCallback?.Call(moveType, true);
                    callback?.Invoke(speed);
                });
            }
        }

        /// <summary>
        /// 返回非贝塞尔曲线的路点列表
        /// </summary>
        private List<Vector3> GetNormalPathList(Vector3 tp, DirectionData data)
        {
            // Waypoints are cell centres plus their offsets, with the target appended last.
            var tempList = new List<Vector3>();
            foreach (var t in data.path)
            {
                var p = MapManager.GetCellCenterWorld(mapId, t.pos) + t.offset;
                tempList.Add(p);
            }
            tempList.Add(tp);
            return tempList;
        }

        /// <summary>
        /// 返回贝塞尔曲线的路点列表
        /// </summary>
        private List<Vector3> GetBezierPathList(Vector3 sp, Vector3 tp, DirectionData data)
        {
            // Each segment adds three entries: its end point, a control point offset from the
            // segment start, and one offset from its end, the grouping DOTween's CubicBezier path
            // takes. With n middle points there are n + 1 segments, e.g. 6 entries for one middle
            // point.
            var tempList = new List<Vector3>();

            int pathCount = data.bezierPath.Count;
            if (pathCount > 0)
            {//有中间路点
                for (int i = 0; i <= pathCount; i++)
                {
                    Vector3 p, p1, p2;
                    if (i == 0)
                    {//第一个点
                        var data1 = data.bezierPath[i];
                        p = MapManager.GetCellCenterWorld(mapId, data1.pos) + data1.offset;
                        p1 = sp + data.assistPosA;
                        p2 = p + data1.assistPosA;
                    }
                    else if (i == pathCount)
                    {//最后一个点
                        var data1 = data.bezierPath[i - 1];
                        var sp1 = MapManager.GetCellCenterWorld(mapId, data1.pos) + data1.offset;
                        p = tp;
                        p1 = sp1 + data1.assistPosB;
                        p2 = tp + data.assistPosB;
                    }
                    else
                    {//中间一个点
                        var data1 = data.bezierPath[i - 1];
                        var data2 = data.bezierPath[i];
                        var sp1 = MapManager.GetCellCenterWorld(mapId, data1.pos) + data1.offset;
                        p = MapManager.GetCellCenterWorld(mapId, data2.pos) + data2.offset;
                        p1 = sp1 + data1.assistPosB;
                        p2 = p + data2.assistPosA;
                    }
                    tempList.Add(p);
                    tempList.Add(p1);
                    tempList.Add(p2);
                }
            }
            else
            {//无中间路点
                var p1 = sp + data.assistPosA;
                var p2 = tp + data.assistPosB;
                tempList.Add(tp);
                tempList.Add(p1);
                tempList.Add(p2);
            }
            return tempList;
        }

        /// <summary>
        /// 设置移动插值参数
        /// </summary>
        private void SetEase(int curveId, Ease ease)
        {
            // A negative curve ID uses the Ease value; otherwise an animation curve from the
            // settings drives the tween.
            if (curveId < 0)
            {
                m_Tweener.SetEase(ease);
            }
            else
            {
                var ac = MapManager.setting.GetCurve(curveId);
                m_Tweener.SetEase(ac);
            }
        }

        /// <summary>
        /// 计算移动速度减免值
        /// </summary>
        /// <param name="pos">目标位置</param>
        /// <returns></returns>
        private float CountSpeedScale(Vector3Int pos)
        {
            // The step's scale is the average of the two cells' scales: 1.0 and 0.5 give 0.75.
            var scale = MapManager.GetCellSpeedScale(mapId, position, m_MoveConfig);
            var scale1 = MapManager.GetCellSpeedScale(mapId, pos, m_MoveConfig);
            var scale2 = scale + scale1;
            return scale2 * 0.5f;
        }

        private List<Vector3Int> GetPath(Vector3Int pos, int config)
        {
            //是否邻近位置
            if (IsNearbyPos(pos))
            {
                var nearbyPath = new List<Vector3Int>();
                nearbyPath.Add(pos);
                return nearbyPath;
            }

            var path = IsometricAStar.FindPath(mapId, position, pos, config);
            if (path != null && path.Count > 0)
            {
                // The A* result starts with the current cell, which is dropped so the path begins
                // with the first step. Null or empty results give null.
                path.RemoveAt(0);
                return path;
            }
            return null;
        }

        /// <summary>
        /// 移动到位置
        /// </summary>
        /// <param name="pos">位置</param>
        /// <param name="speed">速度 小于0时使用初始移动速度</param>
        /// <param name="config">地图配置id 小于0时使用初始地图配置</param>
        public bool MoveToPosition(Vector3Int pos, LuaFunction callback, LuaFunction stepCB, float speed = 0, int config = -1)
        {
            // Any running move is broken without calling its old callback, since the callback flag
            // defaults to false.
            StopMovePath(true);

            if (pos == position)
            {//相同位置直接返回
                callback?.Call((int)MoveCBType.samePos);
                return false;
            }
            var path = GetPath(pos, config);
            if (path != null)
            {
                m_PathList = path;
            }
            else
            {
                // With autoToFly set, an unreachable target is reached by a flight instead of
                // failing with noPath.
                if (autoToFly)
                {
                    return ChangeToFly(pos, callback, stepCB);
                }
                else
                {
                    Debug.LogWarning(string.Format("[RoleBase][MoveToPosition]目标位置无法到达 地图：{0} 当前位置：{1} 目标位置：{2} 实体ID：{3} 移动配置：{4}",
                        mapId, position, pos, entity.GUID, config));
                    callback?.Call((int)MoveCBType.noPath);
                    return false;
                }

            }

            // These fields must be set before HandleMovePath, which reads them for every step.
            m_MoveConfig = config;
            pathCallback = callback;
            stepCallback = stepCB;
            m_IsMoving = true;
            HandleMovePath(speed);
            return true;
        }

        /// <summary>
        /// The given path is used as it is and is consumed by HandleMovePath, which removes its
        /// entries. A null or empty path completes at once.
        /// </summary>
        public bool MoveToPositionEx(List<Vector3Int> path, LuaFunction callback, LuaFunction stepCB, float speed = 0, int config = -1)
        {
            StopMovePath(true);
            m_PathList = path;
            m_MoveConfig = config;
            pathCallback = callback;
            stepCallback = stepCB;
            m_IsMoving = true;
            HandleMovePath(speed);
            return true;
        }

        /// <summary>
        /// Reports the flight as a Bezier step to Lua, then runs it as a path move so pathCallback
        /// receives the flight result.
        /// </summary>
        private bool ChangeToFly(Vector3Int pos, LuaFunction callback, LuaFunction stepCB)
        {
            var moveType = (int)MoveType.Bezier;
            stepCB?.Call(moveType, false);
            StopMovePath(true);
            m_IsMoving = true;
            pathCallback = callback;
            return HandleFlyToPosition(pos, (mtype) =>
            {
                stepCB?.Call(moveType, true);
                m_IsMoving = false;
                pathCallback?.Call(mtype);
                pathCallback = null;
            });
        }

        public bool FlyToPosition(Vector3Int pos, LuaFunction callback)
        {
            StopMovePath(true);
            m_IsMoving = true;
            pathCallback = callback;
            return HandleFlyToPosition(pos, (mtype) =>
            {
                m_IsMoving = false;
                pathCallback?.Call(mtype);
                pathCallback = null;
            });
        }

        /// <summary>
        /// Runs the three-stage flight and calls callback with samePos, noPath or flyComplete.
        /// </summary>
        public bool HandleFlyToPosition(Vector3Int pos, Action<int> callback)
        {
            var curPos = position;
            // While m_IsFlying is set, which includes a broken-off flight, the start cell comes
            // from the world position rather than position.
            if (m_IsFlying)
            {
                curPos = MapManager.WorldPointToCell(mapId, transform.position);
            }
            if (pos == curPos)
            {//相同位置直接返回
                callback?.Invoke((int)MoveCBType.samePos);
                return false;
            }
            BeginSetToward();
            var cfg = MapManager.flyConfig.Get(flyCfg1);
            var posCfg = MapManager.postFlyConfig.Get(flyCfg2);
            if (posCfg == null)
            {
                UnityEngine.Debug.LogError(string.Format("无法获取对应职位的飞行配置 id：{0}", flyCfg2));
                EndSetToward();
                callback?.Invoke((int)MoveCBType.noPath);
                return false;
            }
            m_IsFlying = true;
            // The two Bezier controls come from the cell offset and its length: with dpos (4,0,0),
            // dist 4 and fly_args [0.5, 0.5, 1, ...], rp1 is (2,0,4). Values are truncated to int.
            var dpos = pos - curPos;
            float dist = dpos.magnitude;
            var flyArgs = cfg.fly_args;
            var jumpArgs = cfg.ju_args;
            var jdArgs = cfg.jd_args;
            var rp1 = new Vector3Int((int)(dpos.x * flyArgs[0]), (int)(dpos.y * flyArgs[1]), (int)(dist * flyArgs[2]));
            var rp2 = new Vector3Int((int)(dpos.x * flyArgs[3]), (int)(dpos.y * flyArgs[4]), (int)(dist * flyArgs[5]));
            // The take-off point is raised to height jumpArgs[1] above the start cell and the
            // descent point to jdArgs[1] above the target.
            var spos2 = new Vector3Int(curPos.x, curPos.y, (int)jumpArgs[1]);
            var tpos = new Vector3Int(pos.x, pos.y, (int)jdArgs[1]);
            var epos = MapManager.GetCellCenterWorld(mapId, pos);
            var jpos = MapManager.GetCellCenterWorld(mapId, spos2);
            MapManagerInterface.RunAnimator(GetGUID(), (int)jumpArgs[0]);
            entity.ShowShadow(false);
            TowardToPosition(epos, false);
            // DOJump takes jump power jumpArgs[2], one jump and duration jumpArgs[3].
            m_Tweener = transform.DOJump(jpos, jumpArgs[2], 1, jumpArgs[3]);
            m_Tweener.OnComplete(() =>
            {
                int[] slots = null;
                if (posCfg.mount_slots != null)
                {
                    slots = posCfg.mount_slots.ToArray();
                }
                string hp = string.IsNullOrEmpty(posCfg.mount_hp) ? "" : posCfg.mount_hp;
                var slotOffset = posCfg.offset != null? new Vector3(posCfg.offset[0],posCfg.offset[1],posCfg.offset[2]): Vector3.zero;
                entity.Mount(posCfg.mount_body, slots, hp, posCfg.scale, slotOffset);
                MapManagerInterface.RunAnimator(GetGUID(), posCfg.anim_id);
                // The flight is one cubic Bezier segment: end tpos, with controls spos2 + rp1 and
                // tpos + rp2.
                MoveByPath(new Vector3Int[] {
                    tpos,
                    spos2 + rp1,
                    tpos + rp2}, flySpeed > 0 ? flySpeed : posCfg.speed);
                SetEaseByArgs(cfg.ease_args);
                // The layer is saved before switching so both landing and StopMovePath can restore
                // it.
                var layer = sortingLayer;
                m_FlySavedLayer = layer;
                SetSortingLayer(cfg.fly_layer);
                // MoveByPath replaced m_Tweener, so this OnComplete belongs to the flight tween,
                // not the take-off jump.
                m_Tweener.OnComplete(() =>
                {
                    SetSortingLayer(SortingLayer.IDToName(layer));
                    m_FlySavedLayer = null;
                    entity.UnMount();
                    MapManagerInterface.RunAnimator(GetGUID(), (int)jdArgs[0]);

                    m_Tweener = transform.DOJump(epos, jdArgs[2], 1, jdArgs[3]);
                    m_Tweener.OnComplete(() =>
                    {
                        entity.ShowShadow(true);
                        // position is set only after landing.
                        position = pos;
                        EndSetToward();
                        m_IsFlying = false;
                        callback?.Invoke((int)MoveCBType.flyComplete);
                    });
                });
            });

            return true;
        }

        private void SetEaseByArgs(System.Collections.Generic.List<int> args)
        {
            // Type 1 uses args[1] as an Ease value and type 2 as a curve ID; other types leave the
            // ease unchanged.
            int type = args[0]; //1 直接使用Ease；2 使用曲线
            if (type == 1)
            {
                var easeValue = (Ease)args[1];
                m_Tweener.SetEase(easeValue);
            }
            else if (type == 2)
            {
                var curve = MapManager.setting.GetCurve(args[1]);
                m_Tweener.SetEase(curve);
            }
        }

        /// <summary>
        /// Used as MoveTo's completion callback, so each finished step starts the next one and
        /// passes its speed along.
        /// </summary>
        private void HandleMovePath(float speed = 0f)
        {
            if (m_IsMoving && m_PathList != null && m_PathList.Count > 0)
            {
                var p = m_PathList[0];
                m_PathList.RemoveAt(0);
                MoveTo(p, HandleMovePath, speed);
            }
            else
            {
                // Reached when the list is empty or the move was stopped; pathCallback is null
                // after a stop, so nothing is reported then.
                m_IsMoving = false;
                pathCallback?.Call((int)MoveCBType.complete);
                pathCallback = null;
                stepCallback = null;
            }
        }

        public void StopMovePath(bool bBreak = false, bool callback = false)
        {
            if (!m_IsMoving)
            {
                return;
            }

            if (m_IsFlying)
            {
                entity.UnMount();
            }
            // The callback is saved and cleared first, so breakMove is sent at most once and a
            // later completion cannot report complete.
            var savedPathCallback = pathCallback;
            pathCallback = null;
            stepCallback = null;
            m_IsMoving = false;
            EndSetToward();
            // Without bBreak the current tween runs on to its cell, and the chain then ends
            // silently.
            if (bBreak)
            {
                m_Tweener?.Kill();
                m_Tweener = null;
                if (m_IsFlying)
                {
                    entity.ShowShadow(true);
                    if (m_FlySavedLayer.HasValue)
                    {
                        SetSortingLayer(SortingLayer.IDToName(m_FlySavedLayer.Value));
                        m_FlySavedLayer = null;
                    }
                    // m_IsFlying stays set, so a new fly starts from the cell under the role.
                }
                if (callback)
                {
                    savedPathCallback?.Call((int)MoveCBType.breakMove);
                }
            }
        }

        /// <summary>
        /// True for the same cell and for orthogonal neighbours; diagonals, such as a (1,1) offset,
        /// return false.
        /// </summary>
        private bool IsNearbyPos(Vector3Int pos)
        {
            var x = Mathf.Abs(pos.x - position.x);
            if (x > 1)
            {
                return false;
            }
            var y = Mathf.Abs(pos.y - position.y);
            if (y > 1)
            {
                return false;
            }
            return x == 1 && y == 1 ? false : true;
        }

        /// <summary>
        /// Converts cells to world points; the duration uses only the distance to the first point,
        /// which for a Bezier path is its end point.
        /// </summary>
        public void MoveByPath(Vector3Int[] path, float speed = 0)
        {
            int len = path.Length;
            var worldPath = new Vector3[len];
            for (int i = 0; i < len; i++)
            {
                worldPath[i] = MapManager.GetCellCenterWorld(mapId, path[i]);
            }

            speed = speed > 0 ? speed : moveSpeed;
            float seconds = (worldPath[0] - transform.position).magnitude / speed;
            m_Tweener = transform.DOPath(worldPath, seconds, PathType.CubicBezier, PathMode.Full3D);
        }
        /// <summary>
        /// 销毁时要杀死Tweener
        /// </summary>
        protected override void OnDestroy()
        {
            // Killing the tween stops its callbacks from running after the object is destroyed.
            m_Tweener?.Kill();
            m_Tweener = null;
            if (entity)
            {
                // The HUD linked to this entity is cleared along with the role.
                VELNOZOWindowWithHUD.Instance?.ClearHUDByEntityID(entity.GUID);
            }
        }
    }
}
