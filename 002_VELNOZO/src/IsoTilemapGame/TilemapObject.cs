/*
 * Places one object on an isometric tile map and forwards display work to an Entity component on
 * the same object. Init must run first, because it caches the Entity and sets the map id before
 * the cell position, which SetPosition turns into a world position through MapManager. The object
 * keeps its cell origin, a footprint area (1×1 by default), a flip flag and a local offset. When
 * flipped, the offset's x is mirrored. Geometry helpers turn the footprint into corner and center
 * points, and a list of cells or rings. OnRemove releases the registered HUDs and drops the Entity
 * reference, after which the Entity-forwarding methods cannot be used.
 */
using EntitySystem;
using Lua;
using System.Collections.Generic;
using UnityEngine;

namespace IsoTilemapGame
{
    public class TilemapObject : MonoBehaviour
    {
        // 底图id
        public int layer;
        public Vector2Int area { get; protected set; }
        public int objectType { get; protected set; }
        public Vector3Int position { get; protected set; }
        public bool isFlip { get; private set; }
        protected int sortingLayer { get; private set; }
        public int configId { get; protected set; }
        public Entity entity { get; private set; }
        protected Vector3 m_Offset = Vector3.zero;
        /// <summary>
        /// HUD records attached to this object, keyed by HUD guid, so OnRemove can tell the HUD
        /// window which entries to remove.
        /// </summary>
        protected Dictionary<int, VELNOZOWindowWithHUD.HUDData> m_HudRef = new Dictionary<int, VELNOZOWindowWithHUD.HUDData>();
        public int mapId { get; protected set; }
        public CheckCellInfo checkInfo { get; protected set; }
        /// <summary>
        /// Set only by OnRemove, marking that the Entity reference has been dropped.
        /// </summary>
        protected bool m_IsClear = false;

        public virtual void Init(int type, int mapId, int cfgId, int sortingLayerId, Vector3 offset, Vector3Int pos)
        {
            // Every object starts with a 1×1 footprint here; type-specific code can change it
            // afterwards through the protected setter.
            area = new Vector2Int(1, 1);
            objectType = type;
            sortingLayer = sortingLayerId;
            configId = cfgId;
            // Fetched before checkInfo is built, because GetGUID reads the GUID from this Entity.
            entity = GetComponent<Entity>();
            checkInfo = new CheckCellInfo()
            {
                cfgId = configId,
                guid = GetGUID()
            };
            // The map id must be set before SetPosition, which converts the cell to world space on
            // that map.
            SetMapID(mapId);
            SetPosition(pos);
            SetOffset(offset);
        }

        public void AddHud(VELNOZOWindowWithHUD.HUDData data)
        {
            // A duplicate guid is logged and ignored, so the record registered first is kept.
            if (m_HudRef.ContainsKey(data.guid))
            {
                Debug.LogErrorFormat($"repeat hud:{data.guid}");
                return;
            }
            m_HudRef.Add(data.guid, data);
        }

        public void RemoveHud(int guid)
        {
            // Removing a guid that was never added does nothing.
            m_HudRef.Remove(guid);
        }

        public int GetGUID()
        {
            return entity.GUID;
        }

        public void SetOffset(Vector3 offset)
        {
            m_Offset = offset;
            RefreshOffset();
        }

        public Vector3 GetObjectHeadOffset()
        {
            return entity.GetHudOffset();
        }

        public Vector3 GetObjectBottomOffset()
        {
            return entity.GetBottomHudOffset();
        }

        // 其它接口 缩放
        public void ChangeBody(int bodyID, int[] slots, float scale = 0.4f)
        {
            entity.ChangeBody(bodyID, slots, false, scale, false);
        }

        virtual public void SetSortingLayer(string layer)
        {
            sortingLayer = SortingLayer.NameToID(layer);
            entity.SetSortingLayer(layer);
        }

        public void ResetMapID(int map)
        {
            // Keeps the object in the same world spot: it takes the world center of the current
            // cell on the old map, switches maps, then snaps that point to a cell on the new map.
            Vector3 pos = MapManager.GetCellCenterWorld(mapId, position);
            SetMapID(map);
            Vector3Int new_pos = MapManager.WorldPointToCell(mapId, pos);
            SetPosition(new_pos);
        }

        public void SetMapID(int map)
        {
            mapId = map;
        }

        virtual public void SetPosition(Vector3Int pos)
        {
            position = pos;
            // The transform always snaps to the cell center, so any offset of the art comes only
            // from m_Offset through the Entity.
            transform.position = MapManager.GetCellCenterWorld(mapId, pos);
        }

        virtual public void SetAnimatorSpeed(float speed)
        {
            IsoGameSetting setting = MapManager.setting;
            // Clamps to the range in the map settings. For example, with min 0.5 and max 2, a
            // request of 3 becomes 2 and 0.1 becomes 0.5.
            if (speed < setting.minAnimationSpeed)
            {
                speed = setting.minAnimationSpeed;
            }
            else if (speed > setting.maxAnimationSpeed)
            {
                speed = setting.maxAnimationSpeed;
            }
            entity.SetAnimatorSpeed(speed);
        }

        virtual public bool Flip()
        {
            isFlip = !isFlip;
            entity.SetFlipX(isFlip);
            // The offset is reapplied after each toggle so its x sign follows the new facing.
            RefreshOffset();
            return true;
        }

        /// <summary>
        /// Flips only when the target lies on the side the object is not facing, ignoring x
        /// differences within ±0.002. For example, unflipped, no reverse, from x=0 to x=1 gives +1
        /// &gt; 0.002, so it flips. Repeating the call then does nothing, because the flipped
        /// branch flips only on &lt; -0.002. With reverse set, the object ends up facing away
        /// instead.
        /// </summary>
        public void SetToward(Vector3 tp, Vector3 lp, bool reverse = false)
        {
            Vector3 sub_pos = tp - lp;
            if (reverse)
            {
                if (isFlip)
                {
                    if (sub_pos.x > 0.002f)
                    {
                        Flip();
                    }
                }
                else
                {
                    if (sub_pos.x < -0.002f)
                    {
                        Flip();
                    }
                }
            }
            else
            {
                if (isFlip)
                {
                    if (sub_pos.x < -0.002f)
                    {
                        Flip();
                    }
                }
                else
                {
                    if (sub_pos.x > 0.002f)
                    {
                        Flip();
                    }
                }
            }
        }

        public void TowardToPosition(Vector3 pos, bool reverse = false)
        {
            SetToward(pos, transform.position, reverse);
        }

        public void TowardToTarget(TilemapObject obj, bool reverse = false)
        {
            SetToward(obj.transform.position, transform.position, reverse);
        }

        public bool RayHit(Vector3 pos, Ray ray)
        {
            return entity.RayHit(pos, ray);
        }

        public void ShowShadow(bool show)
        {
            entity.ShowShadow(show);
        }

        protected void RefreshOffset()
        {
            // Mirrors only x while flipped. For example, an offset of (0.3, 0.1, 0) is applied as
            // (-0.3, 0.1, 0).
            entity.SetActorOffset(isFlip ? new Vector3(-m_Offset.x, m_Offset.y, m_Offset.z) : m_Offset);
        }

        public void ChangeSlotDisplay(string targetSlotName, string slotName, int id)
        {
            entity.ChangeSlotDisplay(targetSlotName, slotName, id);
        }

        protected Vector3 CountCenterOffset(int x, int y)
        {  
            // center offset
            return new Vector3((x - y) * 0.25f, (x + y) * 0.25f / 2 - 0.25f, 0.0f);
        }

        protected Vector3 CountBlockPos(int x, int y)
        {
            // For a 1×1 area this gives (0, 0.75). The corner helpers below subtract from it, so a
            // 1×1 cell has corners at +0.25 and -0.25 in y and ±0.5 in x around the transform.
            return new Vector3(y * -0.5f + x * 0.5f, y * 0.25f + x * 0.25f + 0.25f);
        }

        public Vector3 GetAreaTRPos()
        {
            var block_pos = CountBlockPos(area.x, area.y);

            // For area (2, 2): block (0, 1.25) minus 0.5 in y gives an offset of (0, 0.75) from
            // the transform.
            return transform.position + new Vector3(block_pos.x, block_pos.y - 0.5f);
        }

        public Vector3 GetAreaTLPos()
        {
            var block_pos = CountBlockPos(1, area.y);

            // Uses width 1 so only the y extent moves this corner. For area (1, 3): block (-1,
            // 1.25) gives an offset of (-1.5, 0.5).
            return transform.position + new Vector3(block_pos.x - 0.5f, block_pos.y - 0.5f - 0.25f);
        }

        public Vector3 GetAreaBRPos()
        {
            var block_pos = CountBlockPos(area.x, 1);

            // Uses height 1 so only the x extent moves this corner. For area (3, 1): block (1,
            // 1.25) gives an offset of (1.5, 0.5).
            return transform.position + new Vector3(block_pos.x + 0.5f, block_pos.y - 0.5f - 0.25f);
        }

        public Vector3 GetAreaBLPos()
        {
            return transform.position + new Vector3(0.0f, -0.25f);
        }

        public Vector3 GetAreaCenterPos()
        {
            return transform.position + CountCenterOffset(area.x, area.y);
        }

        // 设置区域中心点执行世界坐标
        public void SetAreaCenterPos(Vector3 wpos)
        {
            wpos.z = 0.0f;
            // Inverse of GetAreaCenterPos: the center offset is removed before snapping to a cell,
            // so the object's center ends up near wpos rather than its origin cell. z is zeroed
            // first so depth does not affect the cell lookup.
            Vector3 center_offset = CountCenterOffset(area.x, area.y);
            Vector3 calc_pos = wpos - center_offset;
            Vector3Int new_pos = MapManager.WorldPointToCell(mapId, calc_pos);
            SetPosition(new_pos);
        }

        public List<int> GetRect()
        {
            // Returned in the order origin x, origin y, width, height.
            List<int> rect = new List<int>();
            rect.Add(position.x);
            rect.Add(position.y);
            rect.Add(area.x);
            rect.Add(area.y);
            return rect;
        }

        public void SetPositionAndCentered(Vector3Int pos)
        {
            // Integer division, so odd sizes center exactly and even ones sit one cell off. For
            // example, area 3×3 at (10, 10) starts at (9, 9) and covers 9..11, while 2×2 also
            // starts at (9, 9) and covers 9..10.
            int pos_x = area.x / 2;
            int pos_y = area.y / 2;
            SetPosition(new Vector3Int(pos.x - pos_x, pos.y - pos_y, pos.z));
        }

        // 更新遮挡关系
        public void CheckCulling(Vector3 camPos, float width, float height)
        {
            entity.CheckCulling(camPos, width, height);
        }

        public List<Vector3Int> GetOuterRing(int range)
        {
            return MapManager.GetOuterRing(position, area, range);
        }

        public List<Vector3Int> GetAreaPosList()
        {
            List<Vector3Int> list = new List<Vector3Int>();
            int tx = area.x;
            int ty = area.y;
            // Yields area.x × area.y cells with x in the outer loop and the origin's z on every
            // cell. A zero dimension gives an empty list.
            for (int x = 0; x < tx; ++x)
            {
                for (int y = 0; y < ty; ++y)
                {
                    list.Add(new Vector3Int(position.x + x, position.y + y, position.z));
                }
            }
            return list;
        }

        virtual protected void Awake() { }

        virtual protected void Start() { }

        virtual protected void OnDestroy() { }

        // 移除
        public void OnRemove()
        {
            if (m_HudRef.Keys.Count > 0)
            { 
                // Iterates a copy of the keys, so the loop still works if removing a HUD changes
                // m_HudRef. When no HUD window instance exists the calls are skipped, but the
                // registry is still cleared.
                List<int> keys = new List<int>(m_HudRef.Keys);
                for (int i = 0; i < keys.Count; i++)
                {
                    VELNOZOWindowWithHUD.Instance?.RemoveHUD(keys[i]);
                }
                m_HudRef.Clear();
            }
            // Dropping the Entity means any later call that forwards to it, such as Flip or
            // SetOffset, throws NullReferenceException.
            entity = null;
            m_IsClear = true;
        }
    }
}
