/*
 * Shows a building's footprint as a grid of block sprites while it is previewed or dragged, and
 * removes them once it is placed. SetPreview and a successful PickUp call SetDrag, which creates
 * one block per footprint cell (plus buff-area blocks when hasBuff), recolours them against the
 * map and adds a polygon click collider. SetPosition and Flip run the map check again, and Flip
 * also moves the existing blocks to the swapped layout. Place and OnDestroy destroy the blocks and
 * the collider. The overall placeability result is cached so the entity fade only runs when it
 * changes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IsoTilemapGame
{
    public class BuildingObject : PlaceObject
    {	
        /// <summary>
        /// Footprint block renderers keyed by cell offset from position, from (0,0) up to
        /// (area.x-1, area.y-1); empty while the building is placed.
        /// </summary>
        private readonly Dictionary<Vector2Int, SpriteRenderer> m_AreaBlocks = new Dictionary<Vector2Int, SpriteRenderer>();
        /// <summary>
        /// Buff-area block renderers keyed by the positions from GetBuffAreaPosList; only filled
        /// when hasBuff.
        /// </summary>
        private readonly Dictionary<Vector3Int, SpriteRenderer> m_BuffAreaBlocks = new Dictionary<Vector3Int, SpriteRenderer>();

        /// <summary>
        /// Last overall result of RefreshAreaBlock; it starts true so a first check where every
        /// cell is valid triggers no fade.
        /// </summary>
        private bool m_IsCanPlace = true;

        public void SetPreview()
        {
            SetDrag();
        }

        private PolygonCollider2D m_ClickCollider;

        /// <summary>
        /// Rebuilds the four polygon points from the current area, so it must run again after Flip
        /// changes area. The bottom point sits at a fixed spot near the local origin, and the other
        /// three come from CountBlockPos of the far corner and the two side corner cells with fixed
        /// offsets. Does nothing before AddAreaClick has created the collider.
        /// </summary>
        private void ResetClickArea()
        {
            if (m_ClickCollider != null)
            {
                var topPos = CountBlockPos(area.x, area.y);
                var rightPos = CountBlockPos(1, area.y);
                var leftPos = CountBlockPos(area.x, 1);
                m_ClickCollider.points = new Vector2[4]
                {
                new Vector2(topPos.x,topPos.y-0.5f),
                new Vector2(rightPos.x-0.5f,rightPos.y-0.75f),
                new Vector2(0,-0.25f),
                new Vector2(leftPos.x+0.5f,leftPos.y-0.75f)
                };
            }
        }

        private void AddAreaClick()
        {
            if (m_ClickCollider == null)
            {
                // A newly added collider has a default shape, so the points are set straight away.
                m_ClickCollider = gameObject.AddComponent<PolygonCollider2D>();
                ResetClickArea();
            }
        }

        private void RemoveAreaClick()
        {
            if(m_ClickCollider != null)
            {
                // Destroy takes effect later in the frame, so the field is nulled at once to let
                // AddAreaClick create a new collider on the next pick-up.
                Destroy(m_ClickCollider);
                m_ClickCollider = null;
            }
        }

        public void EnableAreaClick(bool enable)
        {
            if(m_ClickCollider != null)
            {
                m_ClickCollider.enabled = enable;
            }
        }


        public override bool Place(int cfgId = -1)
        {
            if (base.Place(cfgId))
            {
                // Only runs if the base placement succeeded, so a failed placement keeps the drag
                // blocks and the collider.
                SetPlace();
                return true;
            }
            return false;
        }

        private void SetPlace()
        {
            ClearBlocks();
            RemoveAreaClick();
        }

        public override bool PickUp()
        {
            if (base.PickUp())
            {
                SetDrag();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates a child sprite at the cell's local position on this object's sorting layer,
        /// using the shared area block sort order.
        /// </summary>
        private SpriteRenderer CreateBlock(int i, int j, Sprite sprite)
        {
            var block = new GameObject("block");
            var render = block.AddComponent<SpriteRenderer>();

            render.sprite = sprite;
            render.sortingLayerID = sortingLayer;
            render.sortingOrder = MapManager.setting.areaBlockOrder;
            block.transform.parent = transform;
            block.transform.localPosition = CountBlockPos(i, j);
            block.transform.localScale = Vector3.one;
            return render;
        }

        /// <summary>
        /// Builds blocks with Dictionary.Add, which needs both dictionaries to be empty, as
        /// ClearBlocks leaves them.
        /// </summary>
        private void SetDrag()
        {
            SetArea(false);
            SetBuffArea(false);
            RefreshAreaBlock();
            AddAreaClick();
        }

        /// <summary>
        /// With refresh false, creates one block per cell. With refresh true, reuses the existing
        /// renderers in dictionary value order and assigns them to cells one by one, and does
        /// nothing if there are none. For example, area 2x3 gives six blocks keyed
        /// (0,0),(0,1),(0,2),(1,0),(1,1),(1,2).
        /// </summary>
        private void SetArea(bool refresh)
        {
            if (refresh)
            {
                if(m_AreaBlocks.Count < 1)
                {
                    return;
                }
            }
            var x = area.x;
            var y = area.y;
            if (refresh)
            {
                // Values are copied before Clear so the same renderers can be keyed again; the
                // loop consumes area.x*area.y of them.
                var blocks = m_AreaBlocks.Values.ToArray();
                m_AreaBlocks.Clear();
                int index = 0;
                for (var i = 0; i < x; ++i)
                {
                    for (var j = 0; j < y; ++j)
                    {
                        var block = blocks[index];
                        block.transform.localPosition = CountBlockPos(i,j);
                        block.sortingLayerID = sortingLayer;
                        m_AreaBlocks.Add(new Vector2Int(i,j),block);
                        ++index;
                    }

                }
            }
            else
            {
                for (var i = 0; i < x; ++i)
                {
                    for (var j = 0; j < y; ++j)
                    {
                        var block = CreateBlock(i, j, MapManager.setting.areaBlock1);
                        m_AreaBlocks.Add(new Vector2Int(i, j), block);
                    }
                }
            }       
        }

        /// <summary>
        /// Uses the same reuse-or-create scheme as SetArea for the buff cells, and is skipped
        /// entirely when hasBuff is false.
        /// </summary>
        private void SetBuffArea(bool refresh)
        {
            if (!hasBuff)
            {
                return;
            }
            var posList = GetBuffAreaPosList();
            if (refresh)
            {
                if (m_BuffAreaBlocks.Count == 0)
                {
                    return;
                }
                var blocks = m_BuffAreaBlocks.Values.ToArray();
                m_BuffAreaBlocks.Clear();
                int index = 0;
                foreach(var pos in posList)
                {
                    var block = blocks[index];
                    block.transform.localPosition = CountBlockPos(pos.x, pos.y);
                    m_BuffAreaBlocks.Add(pos, block);
                    ++index;
                }
            }
            else
            {
                foreach (var pos in posList)
                {
                    var block = CreateBlock(pos.x, pos.y, MapManager.setting.buffAreaBlock);
                    m_BuffAreaBlocks.Add(pos, block);
                }
            }
        }

        public override bool Flip()
        {
            if (base.Flip())
            {
                // Order matters: reused blocks move to the new layout first, then the click
                // polygon is reshaped, then cells are checked at their new offsets.
                SetArea(true);
                SetBuffArea(true);
                ResetClickArea();
                RefreshAreaBlock();
                return true;
            }
            return false;
        }

        public override void SetPosition(Vector3Int pos)
        {
            base.SetPosition(pos);
            RefreshAreaBlock();
        }

        /// <summary>
        /// Checks every footprint cell at position plus its offset with MapManager.IsPosCanPlace,
        /// showing areaBlock1 if allowed and areaBlock2 if not. A single rejected cell makes the
        /// whole result false. With no blocks, as after Place, the result is true.
        /// </summary>
        private void RefreshAreaBlock()
        {
            bool isCanPlace = true;
            IsoGameSetting setting = MapManager.setting;
            foreach(var pos in m_AreaBlocks.Keys)
            {
                var render = m_AreaBlocks[pos];
                var checkPos = new Vector3Int(position.x + pos.x, position.y + pos.y, 0);
                var isAisle = IsAisleGrid(pos);
                if(MapManager.IsPosCanPlace(mapId, checkPos, placeCheckID,isAisle, checkInfo))
                {
                    render.sprite = setting.areaBlock1;
                }
                else
                {
                    render.sprite = setting.areaBlock2;
                    isCanPlace = false;
                }
            }
            // Only a change in the overall result triggers the fade, so moving across valid cells
            // does not restart it.
            if(isCanPlace != m_IsCanPlace)
            {
                PlaceCheckChange(isCanPlace);
                m_IsCanPlace = isCanPlace; 
            }
        }

        /// <summary>
        /// Fades the entity's alpha over 0.5 seconds to 1 or to canNotPlaceAlpha, keeping its
        /// colour channels.
        /// </summary>
        protected virtual void PlaceCheckChange(bool canPlace)
        {
            var color = entity.GetColor();
            if (canPlace)
            {
                color.a = 1;
                entity.FadeToColor(color, 0.5f);
            }
            else
            {
                color.a  = MapManager.setting.canNotPlaceAlpha;
                entity.FadeToColor(color, 0.5f);
            }
        }

        /// <summary>
        /// Buff blocks are only destroyed when hasBuff, the same condition under which they were
        /// created.
        /// </summary>
        private void ClearBlocks()
        {
            foreach(var render in m_AreaBlocks.Values)
            {
                Destroy(render.gameObject);
            }
            m_AreaBlocks.Clear();
            if (hasBuff)
            {
                foreach (var render in m_BuffAreaBlocks.Values)
                {
                    Destroy(render.gameObject);
                }
                m_BuffAreaBlocks.Clear();
            }
        }

        protected override void OnDestroy()
        {
            ClearBlocks();
            RemoveAreaClick();
        }

    }
}
