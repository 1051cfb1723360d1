/*
 * Models an object with a rectangular footprint of grid cells on an isometric tilemap. Init loads
 * its size, walkway cells, optional buff rectangle and road link type from sundrise or building
 * config. Before placement the object can be flipped, which swaps x and y of the footprint,
 * walkway cells and buff rectangle, and IsCanPlace checks each footprint cell with MapManager.
 * Place and PickUp register or remove it with MapManager, adjust buff counts and, for a positive
 * link type, write or clear link data on the footprint and refresh road tiles along two opposite
 * edges. placePosition is captured at Place and used by IsInBuffArea and GetPlaceAreaPosList,
 * while the corner getters and placement checks use the current position.
 */
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

namespace IsoTilemapGame
{
    /// <summary>
    /// 放置物(上层物体)基类
    /// 这种物体只能放置到占位格子上
    /// 因为包含2类,先定义成一类的
    /// </summary>
    public class PlaceObject : TilemapObject
    {
        /// <summary>
        /// 范围位置
        /// </summary>
        public Vector2Int buffAreaPos { get; protected set; }
        /// <summary>
        /// 范围大小
        /// </summary>
        public Vector2Int buffAreaSize { get; protected set; }
        /// <summary>
        /// 受益字段类型
        /// </summary>
        protected List<int> m_BenefitType;

        /// <summary>
        /// 道路类型
        /// </summary>
        protected int link_type;

        /// <summary>
        /// 是否是放置状态
        /// </summary>
        public bool isPlace { get; private set; }

        /// <summary>
        /// 是否有BUFF范围
        /// </summary>
        public bool hasBuff { get; private set; }

        /// <summary>
        /// 是否锁定
        /// </summary>
        public bool isLocking { get; set; }

        /// <summary>
        /// 放置游戏物的类型
        /// 参考PlaceObjectType
        /// </summary>
        public int placeObjectType { get; private set; }

        /// <summary>
        /// 放置检查ID
        /// </summary>
        public int placeCheckID { get; set; }

        /// <summary>
        /// 放置位置
        /// </summary>
        public Vector3Int placePosition { get; protected set; }

        /// <summary>
        /// 走廊区域范围
        /// </summary>
        public Dictionary<Vector2Int, bool> aisleGridList { get; protected set; }

        /// <summary>
        /// 建筑类型ID
        /// </summary>
        public int bdType { get; private set; }

        public override void Init(int type, int mapId, int cfgId, int sortingLayerId, Vector3 offset, Vector3Int pos)
        {
            base.Init(type, mapId, cfgId, sortingLayerId, offset, pos);
            // bdType stays -1 unless the config is a building, where it becomes the config ID.
            bdType = -1;
            var tableType = MapManager.GetObjectConfigType(type);
            if (tableType == (int)ObjectConfigType.Sundrise)
            {
                var config = MapManager.sundriseConfig.Get(cfgId);
                // size[0] is the footprint width along x and size[1] the height along y.
                area = new Vector2Int(config.size[0], config.size[1]);
                SetAreaGridList(config.del_grids);
            }
            else if (tableType == (int)ObjectConfigType.Building)
            {
                bdType = cfgId;
                var config = MapManager.buildingConfig.Get(cfgId);
                
                area = new Vector2Int(config.buid_size[0], config.buid_size[1]);
                // buff_area is read as x, y, width and height, with x and y as offsets from the
                // footprint's lower-left cell. For example, [-1,-1,4,4] on a 2x2 building at
                // (10,10) covers cells 9..12 on both axes.
                hasBuff = config.buff_area != null&&config.buff_area.Count>0;

                if (hasBuff)
                {
                    var x = config.buff_area[0];
                    var y = config.buff_area[1];
                    var w = config.buff_area[2];
                    var h = config.buff_area[3];
                    buffAreaPos = new Vector2Int(x, y);
                    buffAreaSize = new Vector2Int(w, h);
                    m_BenefitType = config.benefit_type;
                    
                }
                // placeObjectType holds the building config ID; sundrise objects leave it at its
                // default.
                placeObjectType = cfgId;
                SetAreaGridList(config.del_grids);
                link_type = config.link_type;
            }
            else
            {
                // For any other config type the area, walkway cells and link type are not set
                // here.
                Debug.LogError(string.Format("放置物必须有相应配置 类型：{0} 配置ID：{1}", type, cfgId));
            }
        }

        /// <summary>
        /// 设置区域列表
        /// </summary>
        public void SetAreaGridList(List<List<int>> delList)
        {
            // The dictionary is rebuilt on each call, so earlier walkway cells are discarded. Each
            // entry is an [x, y] offset inside the footprint, and Dictionary.Add throws if the
            // same pair appears twice.
            aisleGridList = new Dictionary<Vector2Int, bool>();
            if (delList != null)
            {
                foreach (var value in delList)
                {
                    aisleGridList.Add(new Vector2Int(value[0], value[1]), true);
                }
            }
        }
        /// <summary>
        /// 翻转区域列表
        /// 在XY轴互相变换
        /// </summary>
        public void FlipAreaGridList()
        {
            // Swapping each key keeps the walkway cells aligned with the swapped area, e.g. (2,0)
            // becomes (0,2). An empty dictionary is left as it is.
            if (aisleGridList.Count > 0)
            {
                var dic = new Dictionary<Vector2Int, bool>();
                foreach (var key in aisleGridList.Keys)
                {
                    dic.Add(new Vector2Int(key.y, key.x), true);
                }
                aisleGridList = dic;
            }
        }

        /// <summary>
        /// p is a local offset inside the footprint; a cell absent from the dictionary counts as
        /// not a walkway.
        /// </summary>
        protected bool IsAisleGrid(Vector2Int p)
        {
            bool isAisle;
            return aisleGridList.TryGetValue(p, out isAisle) && isAisle;
        }

        protected void RefreshLink()
        {
            //左上方
            //右下方
            var layer = MapManager.GetRoadStyleLayer(link_type);
            // When flipped, the rows just below and just above the footprint are refreshed across
            // its width; otherwise the columns just left and right across its height. For a 3x2
            // unflipped object at (5,5) the cells are (4,5), (4,6), (8,5) and (8,6).
            int x = area.x;
            int y = area.y;
            int left = position.x;
            int bottom = position.y;
            if (this.isFlip)
            {
                for (int i = 0; i < x; i++)
                {
                    MapManager.RefreshTile(mapId, new Vector3Int(left + i, bottom - 1, 0), layer);
                    MapManager.RefreshTile(mapId, new Vector3Int(left + i, bottom + y, 0), layer);
                }
            }
            else
            {
                for (int i = 0; i < y; i++)
                {
                    MapManager.RefreshTile(mapId, new Vector3Int(left - 1, bottom + i, 0), layer);
                    MapManager.RefreshTile(mapId, new Vector3Int(left + x, bottom + i, 0), layer);
                }
            }
        }

        /// <summary>
        /// Marks every footprint cell with this object's link type, then refreshes the neighbouring
        /// edge tiles so adjoining roads redraw against it.
        /// </summary>
        protected void AddLinkTileData()
        {
            int x = area.x;
            int y = area.y;
            int left = position.x;
            int bottom = position.y;
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    MapManager.AddLinkTileData(new Vector3Int(left + i, bottom + j, 0), link_type);
                }
            }
            RefreshLink();
        }

        /// <summary>
        /// Clears link data on every footprint cell before refreshing the edges, so adjoining road
        /// tiles redraw without this object.
        /// </summary>
        protected void RemoveLinkTileData()
        {
            int x = area.x;
            int y = area.y;
            int left = position.x;
            int bottom = position.y;
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    MapManager.RemoveLinkTileData(new Vector3Int(left + i, bottom + j, 0));
                }
            }
            RefreshLink();
        }

        /// <summary>
        /// Tests the current position rather than placePosition, so it works while the object is
        /// moved before Place. It returns false at the first rejected cell and true when every cell
        /// passes, including for a zero-sized area.
        /// </summary>
        public bool IsCanPlace(int cfgId = -1)
        {
            int x = area.x;
            int y = area.y;
            int left = position.x;
            int bottom = position.y;
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    // The local offset is used for the walkway lookup while the world cell goes to
                    // MapManager.
                    var p = new Vector2Int(i, j);
                    bool isAisle = IsAisleGrid(p);
                    if (!MapManager.IsPosCanPlace(mapId, new Vector3Int(left + i, bottom + j, 0), cfgId, isAisle, checkInfo))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public bool IsBenefitType(int type)
        {
            // Always false for objects without a buff area.
            return hasBuff && m_BenefitType.Contains(type);
        }

        /// <summary>
        /// 取得BUFF范围列表
        /// </summary>
        /// <returns></returns>
        public List<Vector3Int> GetBuffAreaPosList(bool offset = true)
        {
            // Only buff cells outside the footprint are returned. A 2x2 area with buff offset
            // (-1,-1) and size 4x4 yields 16 - 4 = 12 cells. With offset false the cells stay
            // local; with true they are shifted by the current position.
            var tempList = new List<Vector3Int>();
            int sizeX = area.x;
            int sizeY = area.y;
            int posX = buffAreaPos.x;
            int posY = buffAreaPos.y;
            int w = posX + buffAreaSize.x;
            int h = posY + buffAreaSize.y;
            int x = offset ? position.x : 0;
            int y = offset ? position.y : 0;

            for (int i = posX; i < w; i++)
            {
                for (int j = posY; j < h; j++)
                {
                    if( i < 0 || i >= sizeX || j < 0 || j >= sizeY)
                    {
                        tempList.Add(new Vector3Int(x + i, y + j, 0));
                    }
                }
            }
            return tempList;
        }

        /// <summary>
        /// 判断对象是否处于BUFF范围内
        /// </summary>
        public bool IsInBuffArea(PlaceObject target)
        {
            //自身没有范围直接返回
            if (hasBuff)
            {
                // Uses the target's placePosition, i.e. where it was last placed. The test is an
                // overlap of inclusive rectangles: a buff of (9,9)-(12,12) and a 2x2 target at
                // (12,8) reaching (13,9) overlap, since 13>=9, 9>=9, 12<=12 and 8<=12.
                Vector2Int targetBuildSize = target.area;
                Vector3Int targetBuildPos = target.placePosition;
                
                int targetMinX = targetBuildPos.x;//目标左下角X
                int targetMinY = targetBuildPos.y;//目标左下角Y
                int targetMaxX = targetMinX + targetBuildSize.x - 1;//目标右上角X
                int targetMaxY = targetMinY + targetBuildSize.y - 1;//目标右上角Y
                int buffMinX = placePosition.x + buffAreaPos.x;//范围左下角X
                int buffMinY = placePosition.y + buffAreaPos.y;//范围左下角Y
                int buffMaxX = buffMinX + buffAreaSize.x - 1;//范围右上角X
                int buffMaxY = buffMinY + buffAreaSize.y - 1;//范围右上角Y
                
                if (targetMaxX >= buffMinX && targetMaxY >= buffMinY && targetMinX <= buffMaxX && targetMinY <= buffMaxY)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 翻转
        /// </summary>
        /// <returns>翻转是否成功</returns>
        public override bool Flip()
        {
            // A placed object cannot be flipped; Flip returns false and changes nothing.
            if (!isPlace)
            {
                base.Flip();
                this.area = new Vector2Int(this.area.y, this.area.x);
                FlipAreaGridList();
                if (hasBuff)
                {
                    // The buff offset and size both have their x and y swapped.
                    this.buffAreaPos = new Vector2Int(this.buffAreaPos.y, this.buffAreaPos.x);
                    this.buffAreaSize = new Vector2Int(this.buffAreaSize.y, this.buffAreaSize.x);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 放置物
        /// 将自身添加到一个地图
        /// </summary>
        /// <param name="cfgId"></param>
        /// <returns></returns>
        public virtual bool Place(int cfgId = -1)
        {
            //根据自身属性检查其是否可以放置
            if (MapManager.PlaceToMap(this, cfgId))
            {
                // placePosition is fixed here and is not cleared by PickUp.
                isPlace = true;
                placePosition = position;
                //有buff 设置为buff位置
                if (hasBuff)
                {
                    // Place adds 1 and PickUp adds -1, so each placement is balanced by a pickup.
                    MapManager.SetCellBuffCount(this, 1);
                }
                //有道路
                if (link_type > 0)
                {
                    AddLinkTileData();
                }
                // The light is switched on only after a successful placement and off again in
                // PickUp.
                entity.EnableLight(true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 拾取
        /// </summary>
        /// <returns></returns>
        public virtual bool PickUp()
        {
            // Mirrors Place: state is changed only if MapManager accepts the pickup.
            if (MapManager.PickUpInMap(this))
            {
                isPlace = false;
                if (hasBuff)
                {
                    MapManager.SetCellBuffCount(this, -1);
                }
                if (link_type > 0)
                {
                    RemoveLinkTileData();
                }
                entity.EnableLight(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否能生成入口标记
        /// 入口位置必须靠近一个道路
        /// </summary>
        /// <returns></returns>
        public bool IsCanShowLinkSlot()
        {
            // doorway is a flat list of offset pairs [dx, dy, ...], swapped to [dy, dx] when
            // flipped. Every doorway cell must lie over a road; a missing list gives false and an
            // empty list gives true.
            var doorway = MapManager.buildingConfig.Get(configId).doorway;
            if (doorway == null) return false;
            var count = doorway.Count;
            for (int i = 0; i < count; i += 2)
            {
                Vector3Int pos;
                if (this.isFlip)
                {
                    pos = new Vector3Int(position.x + doorway[i + 1], position.y + doorway[i], position.z);
                }
                else
                {
                    pos = new Vector3Int(position.x + doorway[i], position.y + doorway[i + 1], position.z);
                }
                if (!MapManager.IsOverRoad(mapId, pos))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取范围右上角位置
        /// </summary>
        /// <returns></returns>
        public Vector3Int GetAreaTRGrid()
        {
            // Corners are inclusive cells: a 3x2 area at (5,5) has its top-right corner at (7,6).
            return new Vector3Int(position.x + area.x - 1, position.y + area.y - 1, position.z);
        }
        /// <summary>
        /// 获取范围左上角位置
        /// </summary>
        /// <returns></returns>
        public Vector3Int GetAreaTLGrid()
        {
            return new Vector3Int(position.x, position.y + area.y - 1, position.z);
        }
        /// <summary>
        /// 获取范围右下角位置
        /// </summary>
        /// <returns></returns>
        public Vector3Int GetAreaBRGrid()
        {
            return new Vector3Int(position.x + area.x - 1, position.y, position.z);
        }
        /// <summary>
        /// 获取范围左下角位置
        /// </summary>
        /// <returns></returns>
        public Vector3Int GetAreaBLGrid()
        {
            return position;
        }

        /// <summary>
        /// 取得放置区域的位置列表
        /// </summary>
        /// <returns></returns>
        public List<Vector3Int> GetPlaceAreaPosList()
        {
            // Lists every footprint cell from placePosition, area.x times area.y cells in total.
            var tempList = new List<Vector3Int>();
            int posX = area.x;
            int posY = area.y;

            for (int i = 0; i < posX; i++)
            {
                for (int j = 0; j < posY; j++)
                {
                    tempList.Add(new Vector3Int(placePosition.x + i, placePosition.y + j, placePosition.z));
                }
            }
            return tempList;
        }
    }

}
