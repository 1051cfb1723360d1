/*
 * A building that carries a 3D body model, optional wall lines, decorations and attached member
 * objects, all laid out relative to its own cell. Init reads the layout config to create the body
 * and the wall and decoration records. Place writes the footprint and wall cells onto the map,
 * draws tile walls, and shows decorations and members at their offsets. PickUp undoes the tile
 * walls and the footprint and hides the rest, capturing member offsets so they follow the building
 * to its next spot. Flip mirrors every stored offset by swapping x and y.
 */
using System.Collections.Generic;
using Common;
using EntitySystem;
using UnityEngine;

namespace IsoTilemapGame
{
    public class LayoutBuilding : BuildingObject
    {
        private class MemberData
        {
            /// <summary>
            /// Member cell relative to the building's position, refreshed each time the building is
            /// picked up.
            /// </summary>
            public Vector3Int offset;
            public TilemapObject entity;
        }

        private class DecorationData
        {
            public int id;
            /// <summary>
            /// Decoration's cell relative to the building's position; area is its size in cells.
            /// </summary>
            public Vector3Int pos;
            public Vector2Int area;
            public bool obstruct;
            public Entity entity;
        }

        private class WallData
        {
            /// <summary>
            /// Wall start and end cells relative to the building position. A tileId above 0 means a
            /// drawn tile line; otherwise the range only gets a cover type.
            /// </summary>
            public Vector3Int spos;
            public Vector3Int epos;
            public int layer;
            public int tileId;
        }

        /// <summary>
        /// Null when the config has no walls; every use checks for null.
        /// </summary>
        private List<WallData> m_WallData;
        /// <summary>
        /// Keyed by the decoration entity's GUID, which AddDecoration returns.
        /// </summary>
        private readonly Dictionary<int, DecorationData> m_DecorationData = new Dictionary<int, DecorationData>();
        /// <summary>
        /// Keyed by the member's GUID; AddMember throws on a GUID that was already added.
        /// </summary>
        private readonly Dictionary<int, MemberData> m_MembersDict = new Dictionary<int, MemberData>();

        private Entity bodyEntity;

        public override void Init(int type, int mapId, int cfgId, int sortingLayerId, Vector3 offset, Vector3Int pos)
        {
            base.Init(type, mapId, cfgId, sortingLayerId, offset, pos);
            var config = MapManager.buildingLayoutConfig.Get(cfgId);

            bodyEntity = SharedSingletonBehaviour<EntityManager>.Instance.Add3DEntity(config.model, null);
            bodyEntity.SetParent(transform);
            bodyEntity.SetActorOffset(offset);

            if (config.wall != null) 
            {
                m_WallData = new List<WallData>();
                // Each wall entry is read as start x, start y, end x, end y, layer and tile id.
                foreach (var data in config.wall)
                {
                    var w = new WallData
                    {
                        spos = new Vector3Int(data[0], data[1], 0),
                        epos = new Vector3Int(data[2], data[3], 0),
                        layer = data[4],
                        tileId = data[5]
                    };
                    m_WallData.Add(w);
                }
            }
            if(config.decoration != null)
            {
                foreach(var data in config.decoration)
                {
                    // Each decoration entry is read as decoration id, then x and y relative to the
                    // building.
                    AddDecoration(data[0], new Vector3Int(data[1], data[2], 0));
                }
            }
        }

        /// <summary>
        /// Fades the body model along with the base entity, either to full opacity or to
        /// canNotPlaceAlpha.
        /// </summary>
        protected override void PlaceCheckChange(bool canPlace)
        {
            base.PlaceCheckChange(canPlace);
            if (canPlace)
            {
                bodyEntity.FadeToColor(new Color(1, 1, 1, 1),0.5f);
            }
            else
            {
                bodyEntity.FadeToColor(new Color(1, 1, 1, MapManager.setting.canNotPlaceAlpha), 0.5f);
            }
        }

        /// <summary>
        /// 获取成员ID
        /// 0,自身以及成员,1,自身,2成员,3装饰物
        /// </summary>
        /// <returns></returns>
        public List<int> GetMembersGUID(int type)
        {
            // With type 0 the list holds the body GUID, then members, then decorations. An unknown
            // type gives an empty list.
            List<int> ids = new List<int>();
            if (type == 0 || type == 1)
            {
                ids.Add(bodyEntity.GUID);
            }
            if (type == 0 || type == 2)
            {
                foreach (var id in m_MembersDict.Keys)
                {
                    ids.Add(id);
                }
            }
            if (type == 0 || type == 3)
            {
                foreach (var id in m_DecorationData.Keys)
                {
                    ids.Add(id);
                }
            }
            return ids;
        }

        public int AddDecoration(int id,Vector3Int pos)
        {
            var decorationData = new DecorationData();
            decorationData.id = id;
            decorationData.pos = pos;
            var config = MapManager.decorationConfig.Get(decorationData.id);
            // Size and obstruct come from the decoration config; the position is relative to this
            // building.
            decorationData.area = new Vector2Int(config.size[0], config.size[1]);
            decorationData.obstruct = config.obstruct;

            decorationData.entity = SharedSingletonBehaviour<EntityManager>.Instance.AddEntity(config.model,
                null, config.layer, config.scale, false);
            // Cover type 4 is written over the decoration's cells, but only when it obstructs.
            SetDecorationPos(decorationData, 4);
            decorationData.entity.SetActorOffset(CountCenterOffset(decorationData.area.x, decorationData.area.y));
            // Stays hidden if the building is not placed yet; ShowDecoration activates it on
            // Place.
            decorationData.entity.gameObject.SetActive(isPlace);

            var guid = decorationData.entity.GUID;
            m_DecorationData.Add(guid, decorationData);          
            return guid;
        }

        public void RemoveDecoration(int guid)
        {
            if(m_DecorationData.TryGetValue(guid, out var data))
            {
                // Before removal, an obstructing decoration's cells are set back to cover type 5,
                // the value Place writes over the footprint.
                SetDecorationPos(data, 5);
                SharedSingletonBehaviour<EntityManager>.Instance.RemoveEntity(data.entity.GUID);
                m_DecorationData.Remove(guid);
            }
        }

        /// <summary>
        /// 获取能够放置的位置
        /// </summary>
        /// <param name="cfgId"></param>
        public Vector3Int GetAPosCanPutDown(int cfgId)
        {
            // Collects the footprint cells that MapManager.IsCanMove accepts for cfgId and picks
            // one at random. If there are none, it returns Vector3Int zero.
            List<Vector3Int> pos = new List<Vector3Int>();
            var posList = GetAreaPosList();
            foreach(var value in posList)
            {
                if(MapManager.IsCanMove(mapId, value, cfgId, checkInfo))
                {
                    pos.Add(value);
                }
            }
            return pos.Count > 0 ? pos[UnityEngine.Random.Range(0, pos.Count)] : default(Vector3Int);
        }

        public void AddMember(TilemapObject obj)
        {
            var data = new MemberData();
            data.entity = obj;
            // The offset is taken from the member's current cell, so the member must be positioned
            // before it is added.
            var memberOffset = obj.position - position;
            data.offset = memberOffset;
            m_MembersDict.Add(obj.GetGUID(), data);
        }

        public void RemoveMember(int guid)
        {
            // Only forgets the member; it is neither hidden nor moved.
            m_MembersDict.Remove(guid);
        }

        protected void HideMembers()
        {
            foreach (var data in m_MembersDict.Values)
            {
                var member = data.entity;
                member.gameObject.SetActive(false);

                // Reading the offset again on hide keeps any move made while placed, so
                // ShowMembers puts the member back at the same relative cell.
                var memberOffset = member.position - position;
                data.offset = memberOffset;
            }
        }

        protected void ShowMembers()
        {
            foreach (var data in m_MembersDict.Values)
            {
                var member = data.entity;
                member.gameObject.SetActive(true);

                // Members are moved to the building's current position plus their offset; for
                // example, a building at (4,2) with offset (1,-1) gives (5,1).
                member.SetPosition(position + data.offset);
            }
        }

        protected void HideDecoration()
        {
            foreach(var data in m_DecorationData.Values)
            {
                data.entity.gameObject.SetActive(false);
            }
        }

        protected void ShowDecoration()
        {
            foreach (var data in m_DecorationData.Values)
            {
                data.entity.gameObject.SetActive(true);
                // Applies position and cover again for the building's current cell.
                SetDecorationPos(data, 4);
            }
        }

        private void SetDecorationPos(DecorationData dd, int type)
        {
            var decorationPos = dd.pos + position;
            dd.entity.transform.position = MapManager.GetCellCenterWorld(mapId, decorationPos);
            if (dd.obstruct)
            {
                // The range is inclusive at both ends: a 2x3 decoration at (5,1) covers (5,1) to
                // (6,3).
                MapManager.SetCellsCoverTypeInRange(mapId, decorationPos, decorationPos + new Vector3Int(dd.area.x - 1, dd.area.y - 1, 0), type, 1);
            }
        }

        public override bool Flip()
        {
            if (base.Flip())
            {
                // The body is mirrored by flipping its sprite on X and negating the x of its actor
                // offset.
                bodyEntity.SetFlipX(isFlip);
                bodyEntity.SetActorOffset(isFlip ? new Vector3(-m_Offset.x, m_Offset.y, m_Offset.z) : m_Offset);
                foreach (var data in m_MembersDict.Values)
                {
                    // Swapping x and y mirrors each stored offset across the grid diagonal, so
                    // members and decorations keep their places relative to the flipped footprint.
                    data.offset = new Vector3Int(data.offset.y, data.offset.x, data.offset.z);
                }
                foreach (var data in m_DecorationData.Values)
                {
                    data.pos = new Vector3Int(data.pos.y, data.pos.x, data.pos.z);
                    // Area is swapped too, so a 1x3 decoration becomes 3x1, and its centre offset
                    // is recomputed.
                    data.area = new Vector2Int(data.area.y, data.area.x);
                    data.entity.SetActorOffset(CountCenterOffset(data.area.x, data.area.y));
                }
                if (m_WallData != null)
                {
                    foreach(var w in m_WallData)
                    {
                        w.spos = new Vector3Int(w.spos.y, w.spos.x, w.spos.z);
                        w.epos = new Vector3Int(w.epos.y, w.epos.x, w.epos.z);
                    }
                }
                return true;
            }
            return false;
        }

        public override bool Place(int cfgId = -1)
        {
            if (base.Place(cfgId))
            {
                //设置建筑物占格
                MapManager.SetCellsCoverTypeInRange(mapId, position, position + new Vector3Int(area.x - 1, area.y - 1, 0), 5, 1);
                //边界设置
                if (m_WallData != null)
                {
                    foreach(var data in m_WallData)
                    {
                        var spos = position + data.spos;
                        var epos = position + data.epos;
                        // Walls with a tile id draw a tile line from start to end on their layer;
                        // the others mark the range with cover type 4.
                        if (data.tileId > 0)
                        {
                            MapManagerInterface.DrawLine(mapId, spos.x, spos.y, epos.x, epos.y, data.layer, data.tileId);
                        }
                        else
                        {
                            MapManager.SetCellsCoverTypeInRange(mapId, spos, epos, 4, 1);
                        }
                    }
                }
                // Decorations and members are shown only after the cover is written, and
                // ShowMembers places them from the new position.
                ShowDecoration();
                ShowMembers();
                return true;
            }
            return false;
        }
        public override bool PickUp()
        {
            if (base.PickUp())
            {
                if(m_WallData != null)
                {
                    foreach(var data in m_WallData)
                    {
                        var spos = position + data.spos;
                        var epos = position + data.epos;
                        if (data.tileId > 0)
                        {
                            // Redraws each tile wall's line with tile id -1; walls without a tile
                            // are skipped.
                            MapManagerInterface.DrawLine(mapId, spos.x, spos.y, epos.x, epos.y, data.layer, -1);
                        }
                    }
                }               
                HideDecoration();
                // Member offsets are captured here from the building's current position, before
                // the footprint reset.
                HideMembers();
                //建筑物拿走时解除格子中占有的物体，防止棋盘中还存在建筑物
                MapManager.SetCellsCoverTypeInRange(mapId, position, position + new Vector3Int(area.x - 1, area.y - 1, 0), 0, 0);
                
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the decoration and body entities, skipping removal if the EntityManager instance
        /// is null, then lets BuildingObject destroy its blocks and collider.
        /// </summary>
        protected override void OnDestroy()
        {
            foreach (var item in m_DecorationData.Values)
            {
                SharedSingletonBehaviour<EntityManager>.Instance?.RemoveEntity(item.entity.GUID);
            }
            SharedSingletonBehaviour<EntityManager>.Instance?.RemoveEntity(bodyEntity.GUID);
            base.OnDestroy();
        }
    }
}
