/*
 * Supplies tile visuals for a hexagonal map while not in play mode. GetTileData and
 * GetTileAnimationData find the HexagonGameMap on the tilemap's layout grid and look up the cell
 * attribute for the tile's converted position and layer. From it they take the sprite, color,
 * height offset and animation, and fall back to the tile's own sprite and color when no attribute
 * is found. The serialized cellConfigList is mirrored into an ID-keyed dictionary in
 * OnAfterDeserialize, so GetCellConfigByID only reflects the list as of the last rebuild.
 */
using System.Collections.Generic;
using UnityEngine.Tilemaps;
using UnityEngine;
using System;
using IsoTilemapGame;

namespace UnityEngine
{
    [Serializable]
    [CreateAssetMenu(fileName = "HexagonalMapDataTile", menuName = "Tiles/Hexagonal Map Data Tile")]
    public class HexagonalMapDataTile : TileBase, ISerializationCallbackReceiver
    {
        [SerializeField] private readonly Color m_Color = Color.white;
        /// <summary>
        /// Reused as scratch across calls: only its translation column is rewritten per tile, and
        /// the rest stays identity.
        /// </summary>
        private Matrix4x4 m_Transform = Matrix4x4.identity;
        private const Tile.ColliderType m_ColliderType = Tile.ColliderType.Sprite;
    
        public int m_GroupID;
                
        /// <summary>
        /// Authored list; lookups go through m_CellConfigDictionary, which is rebuilt from this
        /// list.
        /// </summary>
        public List<IsoTilemapGame.HexCellAttr> cellConfigList = new List<IsoTilemapGame.HexCellAttr>();
        private Dictionary<int, IsoTilemapGame.HexCellAttr> m_CellConfigDictionary = new Dictionary<int, IsoTilemapGame.HexCellAttr>();
       
        [SerializeField] private Sprite m_Sprite;
        
        private void Refresh()
        {
            // Rebuilds the lookup dictionary so GetCellConfigByID matches the current contents of
            // cellConfigList.
            OnAfterDeserialize();
        }

        public IsoTilemapGame.HexCellAttr GetCellConfigByID(int id)
        {
            // Returns null for any ID that was not in cellConfigList at the last rebuild.
            if (m_CellConfigDictionary.TryGetValue(id, out IsoTilemapGame.HexCellAttr config))
            {
                return config;
            }
            return null;
        }

        public override void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData)
        {
            // In play mode nothing is written, so tileData keeps whatever the tilemap passed in.
            if (!Application.isPlaying)
            {
                Tilemap map = tilemap.GetComponent<Tilemap>();
                // If there is no layout grid or no HexagonGameMap on it, the layer defaults to
                // Ground and cellAttr is null, so the else branch applies the tile's own sprite
                // and color.
                IsoTilemapGame.HexagonGameMap heaxGameMap = map.layoutGrid != null ? map.layoutGrid.GetComponent<IsoTilemapGame.HexagonGameMap>() : null;
                var layer = heaxGameMap != null ? heaxGameMap.GetLayer(map) : IsoTilemapGame.HexMapLayer.Ground;
                // Tilemap coordinates are converted before lookup, and both GetCellAttr and
                // GetCellHeight use the converted position.
                var fixPos = position.ToHexagonalFixVector();
                var cellAttr = heaxGameMap != null ? heaxGameMap.GetCellAttr(fixPos, layer) : null;
                if (cellAttr != null)
                {
                    switch (cellAttr.m_Output)
                    {
                        case IsoTilemapGame.HexCellAttr.OutputSprite.None:
                        case IsoTilemapGame.HexCellAttr.OutputSprite.Single:
                            // None and Single share this path: the attribute's sprite if set, else
                            // m_Sprite.
                            tileData.sprite = cellAttr.sprite != null ? cellAttr.sprite : m_Sprite;
                            tileData.color = cellAttr.color;
                            break;
                        case IsoTilemapGame.HexCellAttr.OutputSprite.Animation:
                            // Shows the first frame as the static sprite; GetTileAnimationData
                            // supplies the full sequence.
                            tileData.sprite = cellAttr.m_Sprites != null && cellAttr.m_Sprites.Length > 0 ? cellAttr.m_Sprites[0] : m_Sprite;
                            tileData.color = cellAttr.color;
                            break;
                        case IsoTilemapGame.HexCellAttr.OutputSprite.Random:
                            // Next excludes its upper bound, so with 3 sprites the index is 0 to
                            // 2. With a null or empty array, Next(0, 0) returns 0 and the next
                            // line falls back to m_Sprite. A new generator per call means the pick
                            // can change on every refresh.
                            int randomIndex = new System.Random().Next(0, cellAttr.m_Sprites != null ? cellAttr.m_Sprites.Length : 0);
                            tileData.sprite = cellAttr.m_Sprites != null && cellAttr.m_Sprites.Length > 0 ? cellAttr.m_Sprites[randomIndex] : m_Sprite;
                            tileData.color = cellAttr.color;
                            break;
                    }

                    m_Transform.m03 = 0;
                    // heaxGameMap is non-null here because cellAttr can only be found through it.
                    var height = heaxGameMap.GetCellHeight(fixPos, layer);
                    m_Transform.m13 = height;
                    m_Transform.m23 = 0;
                    // Multiplying keeps any transform already in tileData and adds a vertical
                    // offset; a height of 0.5 raises the sprite by 0.5 units on Y.
                    tileData.transform *= m_Transform;
                }
                else
                {
                    tileData.sprite = m_Sprite;
                    tileData.color = m_Color;
                }

                // Set on both branches, so every refresh outside play mode gets a sprite-shaped
                // collider.
                tileData.colliderType = m_ColliderType;
            }
        }

        public override bool GetTileAnimationData(Vector3Int position, ITilemap tilemap, ref TileAnimationData tileAnimationData)
        {
            if (!Application.isPlaying)
            {
                Tilemap map = tilemap.GetComponent<Tilemap>();
                IsoTilemapGame.HexagonGameMap heaxGameMap = map.layoutGrid != null ? map.layoutGrid.GetComponent<IsoTilemapGame.HexagonGameMap>() : null;
                var layer = heaxGameMap != null ? heaxGameMap.GetLayer(map) : IsoTilemapGame.HexMapLayer.Ground;
                var fixPos = position.ToHexagonalFixVector();
                var cellAttr = heaxGameMap != null ? heaxGameMap.GetCellAttr(fixPos, layer) : null;
                if (cellAttr != null)
                {
                    // Only Animation output animates; every other case, and play mode, returns
                    // false so the tile stays static.
                    if (cellAttr.m_Output == IsoTilemapGame.HexCellAttr.OutputSprite.Animation)
                    {
                        // The attribute's array is assigned by reference, so later edits to it
                        // show in the animation.
                        tileAnimationData.animatedSprites = cellAttr.m_Sprites;
                        tileAnimationData.animationSpeed = cellAttr.m_Speed;
                        tileAnimationData.animationStartTime = cellAttr.m_StartTime;
                        return true;
                    }
                }
            }
            return false;
        }

        public void OnBeforeSerialize() { }

        public void OnAfterDeserialize() {
            m_CellConfigDictionary.Clear();
            // When two entries share an ID, the first in list order wins and later ones are
            // ignored.
            foreach (var item in cellConfigList)
            {
                if (!m_CellConfigDictionary.ContainsKey(item.ID))
                {
                    m_CellConfigDictionary.Add(item.ID, item);
                }
            }
        }
    }
}
