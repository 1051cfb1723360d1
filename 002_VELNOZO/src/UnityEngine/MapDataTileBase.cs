/*
 * Base tile asset for map data tiles. Every member is a no-op or returns null, so GetTileData
 * leaves tileData unchanged, and subclasses such as MapDataTile override the lookup, config and
 * deserialization hooks.
 */
using UnityEngine.Tilemaps;
using UnityEngine;

namespace UnityEngine
{
    public class MapDataTileBase : TileBase, ISerializationCallbackReceiver
    {
        [SerializeField] protected readonly Color m_Color = Color.white;
        private readonly Matrix4x4 m_Transform = Matrix4x4.identity;
        private const TileFlags m_Flags = TileFlags.LockColor;
        private const Tile.ColliderType m_ColliderType = Tile.ColliderType.Sprite;


        [SerializeField] protected Sprite m_Sprite;

        public override void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData)
        {
        }

        protected virtual void SetTitleShow(IsoTilemapGame.GameMapBase map, Vector3Int position, ref TileData tileData)
        {
        }

        /// <summary>
        /// Without an override there is no configuration, so callers get null for any ID.
        /// </summary>
        public virtual IsoTilemapGame.CellAttrBase GetCellConfigByID(int id)
        {
            return null;
        }

        public virtual void InitConfig()
        {
        }

        public virtual void OnBeforeSerialize()
        {
        }

        /// <summary>
        /// Virtual so subclasses can rebuild their lookup tables after Unity deserializes the
        /// asset.
        /// </summary>
        public virtual void OnAfterDeserialize()
        {
        }
    }
}
