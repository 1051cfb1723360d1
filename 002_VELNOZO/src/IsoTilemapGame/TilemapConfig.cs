/*
 * Declares tilemap enums for direction counts, cell directions, coverage, hex layers, grid kinds,
 * path heuristics and height painting, plus a serializable pairing of a layer number with a
 * Tilemap.
 */
using System;
using System.Numerics;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Tilemaps;

namespace IsoTilemapGame
{
    /// <summary>
    /// 2D方向类型,上左右下
    /// </summary>
    public enum DirectionType
    {
        Four,
        Eight
    }

    /// <summary>
    /// 格子方向枚举,8方向
    /// </summary>
    public enum CellDirection
    {
        /// <summary>
        /// Axis directions take 0 to 3 and diagonals 4 to 7, so the first four values alone cover
        /// four-way movement.
        /// </summary>
        Forward,
        Back,
        Left,
        Right,
        LeftForward,
        LeftBack,
        RightForward,
        RightBack
    }

    public enum CellCoverType
    {
        None,         //空
        Road,         //道路
        Wall,         //墙壁
        Object,       //物件
        Obstacle,     //障碍层级
        BDArea,       //禁止释放区域
    }
    /// <summary>
    /// 地图样式 
    /// </summary>
    public enum HexMapLayer
    {
        //地面层
        Ground,
        Data,
        Room,
        RoomData,
        Room2,
        RoomData2,
        Entity,
        EntityTop,
    }
    public enum GridType
    {
        Normal,//普通格子
        Birth,//出生点
        Obstacle,//障碍物
        Entrance,//入口
        Export,//出口
    }

    /// <summary>
    /// 寻路距离方法类型
    /// </summary>
    public enum HValueType
    {
        /// <summary>
        /// Manhattan sums |dx| and |dy| while Chebyshev takes the larger; for dx 3 and dy 1 they
        /// give 4 and 3.
        /// </summary>
        ManhattanDistance,
        ChebyshevDistance
    }
    public enum MapHeightPaintType
    {
        None,
        Horizontal,
        Vertical,
    }

    //使用的Map层级 
    public enum MapLayer
    {
        //地面层
        Data,
    }

    //使用的Map层级 信息
    [Serializable]
    public struct MapLayerStruct
    {
        /// <summary>
        /// layer is a plain int stored beside the Tilemap; nothing here ties it to MapLayer values.
        /// </summary>
        public int layer;
        public Tilemap tilemap;
    }
}
