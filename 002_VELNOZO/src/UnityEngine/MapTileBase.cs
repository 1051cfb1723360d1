/*
 * Draws the same serialized sprite, color, flags and collider at every position. When
 * MapManager.isRecordData is set, it also records this tile's ID for the position being refreshed.
 */
using System.Collections.Generic;
using UnityEngine.Tilemaps;
using UnityEngine;
using System;

namespace UnityEngine
{
    [Serializable]
    [CreateAssetMenu(fileName = "MapTile", menuName = "Tiles/Map Tile")]
    public class MapTileBase : TileBase, ITileBase
    {
        public List<Object> ref_Atlases;
        [SerializeField] private Color m_Color = Color.white;
        private Matrix4x4 m_Transform = Matrix4x4.identity;
        [SerializeField] 
        private Sprite m_Sprite;
        [SerializeField]
        private TileFlags m_Flags = TileFlags.LockColor;
        [SerializeField]
        private Tile.ColliderType m_ColliderType = Tile.ColliderType.Sprite;
        /// <summary>
        /// Defaults to 0; this is the value recorded for each position and returned by GetID.
        /// </summary>
        public int ID = 0;
        
        
        public override void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData)
        {
            tileData.sprite = m_Sprite;
            tileData.color = m_Color;
            // Assigned rather than multiplied, so any incoming transform is replaced by
            // m_Transform, which starts as identity.
            tileData.transform = m_Transform;
            // LockColor by default, which keeps tilemap color overrides from changing this tile's
            // color.
            tileData.flags = m_Flags;

            tileData.colliderType = m_ColliderType;
            // Checked on every refresh, so positions are recorded only while recording is switched
            // on.
            if (IsoTilemapGame.MapManager.isRecordData)
            {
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
}
