// Stand-in for UnityEngine.Tilemaps: Tilemap keeps the tiles set on it and, for each cell, the tile
// data its tile gives (sprite, colour, transform, flags, collider type), refreshed as Unity does when
// a tile is set or refreshed; colours set on cells respect the tiles' lock flags.
// Positions come from the parent Grid's layout. TilemapRenderer draws nothing; it begins with the
// default sprite material (Renderer.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine.Tilemaps
{
    /// <summary>
    /// Unity's LockAll and its runtime-only GameObject flags are not defined in this stub.
    /// </summary>
    [Flags]
    public enum TileFlags { None = 0, LockColor = 1, LockTransform = 2 }

    public struct TileData
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; }
        public Matrix4x4 transform { get; set; }
        public GameObject gameObject { get; set; }
        public TileFlags flags { get; set; }
        public Tile.ColliderType colliderType { get; set; }
    }

    public struct TileAnimationData
    {
        public Sprite[] animatedSprites { get; set; }
        public float animationSpeed { get; set; }
        public float animationStartTime { get; set; }
    }

    public abstract partial class TileBase : ScriptableObject
    {
        public virtual void RefreshTile(Vector3Int position, ITilemap tilemap) => tilemap.RefreshTile(position);

        public virtual void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData) { }

        public virtual bool GetTileAnimationData(Vector3Int position, ITilemap tilemap, ref TileAnimationData tileAnimationData) => false;

        public virtual bool StartUp(Vector3Int position, ITilemap tilemap, GameObject go) => false;
    }

    public partial class Tile : TileBase
    {
        /// <summary>
        /// Grid, which is 2 in Unity, is not defined here.
        /// </summary>
        public enum ColliderType { None = 0, Sprite = 1 }

        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public Matrix4x4 transform { get; set; } = Matrix4x4.identity;
        public GameObject gameObject { get; set; }
        public TileFlags flags { get; set; } = TileFlags.LockColor;
        public ColliderType colliderType { get; set; } = ColliderType.Sprite;

        public override void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData)
        {
            tileData.sprite = sprite;
            tileData.color = color;
            tileData.transform = transform;
            tileData.gameObject = gameObject;
            tileData.flags = flags;
            tileData.colliderType = colliderType;
        }
    }

    // What a tile sees of the tilemap it is on.
    public partial class ITilemap
    {
        internal Tilemap m_Tilemap;

        internal ITilemap(Tilemap tilemap) { m_Tilemap = tilemap; }

        public T GetComponent<T>() => m_Tilemap.GetComponent<T>();

        public TileBase GetTile(Vector3Int position) => m_Tilemap.GetTile(position);

        public void RefreshTile(Vector3Int position) => m_Tilemap.RefreshCell(position);
    }

    public sealed partial class Tilemap : GridLayout
    {
        struct Cell
        {
            public TileBase tile;
            public TileData data;
        }

        readonly Dictionary<Vector3Int, Cell> m_Cells = new Dictionary<Vector3Int, Cell>();
        ITilemap m_ITilemap;

        ITilemap Proxy => m_ITilemap ?? (m_ITilemap = new ITilemap(this));

        public Vector3 tileAnchor { get; set; } = new Vector3(0.5f, 0.5f, 0f);

        public Grid layoutGrid => GetComponentInParent<Grid>();

        GridLayout Layout => (GridLayout)layoutGrid ?? this;

        public override Vector3 cellSize { get => Layout == this ? base.cellSize : Layout.cellSize; set => base.cellSize = value; }
        public override Vector3 cellGap { get => Layout == this ? base.cellGap : Layout.cellGap; set => base.cellGap = value; }
        public override CellLayout cellLayout { get => Layout == this ? base.cellLayout : Layout.cellLayout; set => base.cellLayout = value; }

        public TileBase GetTile(Vector3Int position) => m_Cells.TryGetValue(position, out var c) ? c.tile : null;

        public void SetTile(Vector3Int position, TileBase tile)
        {
            if (tile == null)
            {
                m_Cells.Remove(position);
                return;
            }
            m_Cells[position] = new Cell { tile = tile };
            // StartUp always gets null here, and no GameObject from the tile data is ever
            // instantiated; Unity passes the GameObject it instantiated for the tile.
            tile.StartUp(position, Proxy, null);
            tile.RefreshTile(position, Proxy);
        }

        public void SetTiles(Vector3Int[] positionArray, TileBase[] tileArray)
        {
            for (int i = 0; i < positionArray.Length && i < tileArray.Length; i++)
                SetTile(positionArray[i], tileArray[i]);
        }

        public void ClearAllTiles() => m_Cells.Clear();

        // Asks the cell's tile for its data again.
        internal void RefreshCell(Vector3Int position)
        {
            if (!m_Cells.TryGetValue(position, out var cell))
                return;
            var data = new TileData { color = Color.white, transform = Matrix4x4.identity, flags = TileFlags.None };
            cell.tile.GetTileData(position, Proxy, ref data);
            cell.data = data;
            m_Cells[position] = cell;
        }

        public void RefreshTile(Vector3Int position)
        {
            if (m_Cells.TryGetValue(position, out var cell))
                cell.tile.RefreshTile(position, Proxy);
        }

        public void RefreshAllTiles()
        {
            foreach (var p in new List<Vector3Int>(m_Cells.Keys))
                RefreshTile(p);
        }

        public Color GetColor(Vector3Int position) => m_Cells.TryGetValue(position, out var c) ? c.data.color : Color.white;

        public void SetColor(Vector3Int position, Color color)
        {
            if (m_Cells.TryGetValue(position, out var c) && (c.data.flags & TileFlags.LockColor) == 0)
            {
                var d = c.data;
                d.color = color;
                c.data = d;
                m_Cells[position] = c;
            }
        }

        public Vector3 GetCellCenterLocal(Vector3Int position) => CellToLocalInterpolated(position + (cellLayout == CellLayout.Hexagon ? Vector3.zero : tileAnchor));

        public Vector3 GetCellCenterWorld(Vector3Int position) => LocalToWorld(GetCellCenterLocal(position));
    }

    public partial class TilemapRenderer : Renderer
    {
        /// <summary>
        /// Only Chunk is defined here; Unity's enum also has Individual.
        /// </summary>
        public enum Mode { Chunk = 0 }

        public TilemapRenderer()
        {
            sharedMaterial = spritesDefault;
        }

        public Mode mode { get; set; }
    }
}
