/*
 * Rule tiles for isometric, hexagonal and generic layouts. The generic subclasses fix the neighbor
 * rule type to their type argument. IsometricRuleTile adds an ID and a sprites array, a context
 * action that turns off its colliders, and a report of its ID to MapManager whenever tile data is
 * requested while recording is on.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
using System;

namespace UnityEngine
{
    public class IsometricRuleTile<T> : IsometricRuleTile
    {
        /// <summary>
        /// Sealed so further subclasses cannot change the neighbor type chosen by T.
        /// </summary>
        public sealed override Type m_NeighborType
        {
            get
            {
                return typeof(T);
            }
        }
    }

    public class HexagonalRuleTile<T> : HexagonalRuleTile
    {
        public sealed override Type m_NeighborType
        {
            get
            {
                return typeof(T);
            }
        }

    }

    [Serializable]
    [CreateAssetMenu(fileName = "New Isometric Rule Tile", menuName = "Tiles/Isometric Rule Tile")]
    public class IsometricRuleTile : RuleTile,ITileBase
    {
        public Sprite[] sprites;
        public int ID;

        [ContextMenu("设置Collider为None")]
        public void ResetColliderToNone()
        {
            // Both the default and each rule's collider are cleared, so no matching rule brings a
            // collider back.
            m_DefaultColliderType = Tile.ColliderType.None;
            foreach (var item in m_TilingRules)
            {
                item.m_ColliderType = Tile.ColliderType.None;
            }
        }

        public override void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData)
        {
            // Rule matching runs first, so recording never changes what is drawn.
            base.GetTileData(position, tilemap, ref tileData);
            if (IsoTilemapGame.MapManager.isRecordData)
            {
                // Runs on each refresh while isRecordData is set, so the same position may be
                // recorded more than once.
                IsoTilemapGame.MapManager.RecordCellTileId(position, ID);
            }
        }

        public int GetID()
        {
            return ID;
        }

        public void SetID(int id)
        {
            ID = id;
        }
    }

    public class RuleTile<T> : RuleTile
    {
        public sealed override Type m_NeighborType
        {
            get
            {
                return typeof(T);
            }
        }

    }
}
