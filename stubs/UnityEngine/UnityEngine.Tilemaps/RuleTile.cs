// Stand-in for the rule tiles of Unity's 2D tilemap extras (RuleTile, HexagonalRuleTile, namespace
// UnityEngine): a tile whose sprite and collider come from the first tiling rule whose neighbour
// conditions hold (a neighbour is this same tile, or is not), else from the defaults.
using System;
using System.Collections.Generic;
using UnityEngine.Tilemaps;

namespace UnityEngine
{
    public partial class RuleTile : TileBase
    {
        public virtual Type m_NeighborType => typeof(TilingRule.Neighbor);

        public Sprite m_DefaultSprite;
        public GameObject m_DefaultGameObject;
        public Tile.ColliderType m_DefaultColliderType = Tile.ColliderType.Sprite;
        public List<TilingRule> m_TilingRules = new List<TilingRule>();

        [Serializable]
        public partial class TilingRule
        {
            public partial class Neighbor
            {
                public const int This = 1;
                public const int NotThis = 2;
            }

            public List<int> m_Neighbors = new List<int>();
            public List<Vector3Int> m_NeighborPositions = new List<Vector3Int>();
            public Sprite[] m_Sprites = new Sprite[1];
            public GameObject m_GameObject;
            public Tile.ColliderType m_ColliderType = Tile.ColliderType.Sprite;
        }

        // Where a rule's neighbour lies from the cell; hexagonal rows differ.
        protected virtual Vector3Int GetOffsetPosition(Vector3Int position, Vector3Int offset) => position + offset;

        protected virtual bool RuleMatches(TilingRule rule, Vector3Int position, ITilemap tilemap)
        {
            for (int i = 0; i < rule.m_Neighbors.Count && i < rule.m_NeighborPositions.Count; i++)
            {
                var other = tilemap.GetTile(GetOffsetPosition(position, rule.m_NeighborPositions[i]));
                bool same = other == this;
                if (rule.m_Neighbors[i] == TilingRule.Neighbor.This && !same)
                    return false;
                if (rule.m_Neighbors[i] == TilingRule.Neighbor.NotThis && same)
                    return false;
            }
            return true;
        }

        public override void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData)
        {
            tileData.sprite = m_DefaultSprite;
            tileData.gameObject = m_DefaultGameObject;
            tileData.colliderType = m_DefaultColliderType;
            tileData.flags = TileFlags.LockTransform;
            tileData.transform = Matrix4x4.identity;
            foreach (var rule in m_TilingRules)
            {
                if (!RuleMatches(rule, position, tilemap))
                    continue;
                if (rule.m_Sprites != null && rule.m_Sprites.Length > 0)
                    tileData.sprite = rule.m_Sprites[0];
                tileData.gameObject = rule.m_GameObject;
                tileData.colliderType = rule.m_ColliderType;
                break;
            }
        }

        // A change of this cell changes what its neighbours' rules see.
        public override void RefreshTile(Vector3Int position, ITilemap tilemap)
        {
            base.RefreshTile(position, tilemap);
            foreach (var rule in m_TilingRules)
                foreach (var offset in rule.m_NeighborPositions)
                {
                    var p = GetOffsetPosition(position, offset);
                    if (tilemap.GetTile(p) == this)
                        tilemap.RefreshTile(p);
                }
        }
    }

    public partial class HexagonalRuleTile : RuleTile
    {
        public bool m_FlatTop;

        // Odd rows are shifted half a cell right, so a neighbour to the left or right of an odd row
        // is one column further right.
        protected override Vector3Int GetOffsetPosition(Vector3Int position, Vector3Int offset)
        {
            var p = position + offset;
            bool odd = m_FlatTop ? (position.x & 1) != 0 : (position.y & 1) != 0;
            if (odd && (m_FlatTop ? offset.x : offset.y) % 2 != 0)
            {
                if (m_FlatTop) p.y += 1; else p.x += 1;
            }
            return p;
        }
    }
}
