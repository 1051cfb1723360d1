/*
 * Declares a creation callback delegate (map, area, config ids, flip, cell position) and enums for
 * link, cell and object config kinds.
 */
using Sirenix.OdinInspector;
using UnityEngine;

namespace IsoTilemapGame
{
    public delegate void OnSundriseCreate_Delegate(int mapId, int areaId, int cfgId, bool flip, Vector3Int pos);

    public enum LinkType
    {
        Pos,//直接创建
        Path,//沿路径
        Bezier//贝塞尔曲线
    }
    public enum CellType
    {
        Surface,
        Box,
        Monster,
        Interaction,
        Obstacle,
        Portal,
        Cure,
        Revival,
        Challenge,
        Shop,
        LittleGame,
        triggerPoint,
        triggerEvent,
        MoveTreasure,
        Boom,
        /// <summary>
        /// Boom is 14, so 15 is skipped; Yaranzo becomes 17.
        /// </summary>
        WeirdBox = 16,
        Yaranzo,
        SelectGrid,
    }

    //突发的枚举
    public enum ObjectConfigType
    {
        Building = 0,
        Sundrise = 1,
    }
}
