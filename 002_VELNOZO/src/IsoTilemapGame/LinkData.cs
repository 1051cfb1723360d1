/*
 * This is serializable data for cell links. A LinkData belongs to a source cell and holds one
 * DirectionData per direction, each giving a target cell along with tween, speed and helper-point
 * or path settings. Init builds a direction lookup from the serialized list. GetTargetPos reads
 * that lookup, and AStarPoint uses the result to replace its grid neighbours.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
namespace IsoTilemapGame
{
    /// <summary>
    /// 路径链接数据
    /// </summary>
    [System.Serializable]
    public class PathLinkData
    {
        public Vector3Int pos;
        public Vector3 offset;
    }

    /// <summary>
    /// 贝塞尔链接
    /// </summary>
    [System.Serializable]
    public class BezierLinkData
    {
        public Vector3Int pos;
        public Vector3 offset;
        public Vector3 assistPosA, assistPosB;
    }

    /// <summary>
    /// 链接方向数据
    /// </summary>
    [System.Serializable]
    public class DirectionData
    {
        public CellDirection direction;
        /// <summary>
        /// 链接类型
        /// </summary>
        public LinkType linkType;
        /// <summary>
        /// 时间曲线
        /// </summary>
        public int timeCurve = -1;
        /// <summary>
        /// 速度比例
        /// </summary>
        public float speedScale = 1;
        /// <summary>
        /// tween 插值类型
        /// </summary>
        public Ease ease = Ease.Linear;
        /// <summary>
        /// 目标位置
        /// </summary>
        public Vector3Int targetPos;
        /// <summary>
        /// 辅助点
        /// </summary>
        public Vector3 assistPosA, assistPosB;
        /// <summary>
        /// 贝塞尔插值路径
        /// </summary>
        public List<BezierLinkData> bezierPath;
        /// <summary>
        /// 路径插值路径
        /// </summary>
        public List<PathLinkData> path;
        /// <summary>
        /// 是否飞行移动
        /// </summary>
        public bool useFly = false;
    }

    /// <summary>
    /// 链接数据
    /// </summary>
    [System.Serializable]
    public class LinkData
    {
        public string name;
        public Vector3Int sourcePos;
        public List<DirectionData> directionDatas;

        /// <summary>
        /// Filled only by Init, so until then GetTargetPos returns false for every direction.
        /// </summary>
        private Dictionary<CellDirection, DirectionData> m_DirectionDatas = new Dictionary<CellDirection, DirectionData>(new CellDirectionComparer());

        public void Init()
        {
            m_DirectionDatas.Clear();
            // directionDatas must be non-null, and Add throws on a repeated direction.
            foreach (var data in directionDatas)
            {
                m_DirectionDatas.Add(data.direction, data);
            }
        }

        public bool GetTargetPos(CellDirection dir, out Vector3Int pos)
        {
            if (m_DirectionDatas.TryGetValue(dir, out var data))
            {
                pos = data.targetPos;
                return true;
            }
            // On a miss, pos is the zero vector and AStarPoint falls back to the grid offset.
            pos = default;
            return false;
        }

        public DirectionData GetDirectionData(Vector3Int pos)
        {
            // Returns the first entry whose target equals pos, in dictionary enumeration order, or
            // null if none matches.
            foreach (var data in m_DirectionDatas.Values)
            {
                if (data.targetPos == pos)
                {
                    return data;
                }
            }
            return null;
        }
    }
}
