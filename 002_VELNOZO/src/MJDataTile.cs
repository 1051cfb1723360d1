/*
 * A tile asset that draws nothing itself, because GetTileData is empty, and instead carries a list
 * of cell attribute records. Each time Unity deserializes the asset, the records are indexed by ID
 * into a dictionary so that GetCellConfigByID can find them.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Tilemaps;


[Serializable]
public class MJCellAttr
{
    public int ID;

    public int areaID;

    public bool allowPass = true;

    public bool allowPlace = true;
}

[Serializable]
[CreateAssetMenu(fileName = "MJDataTile", menuName = "Tiles/MoJie Data Tile")]
public class MJDataTile : TileBase, ISerializationCallbackReceiver
{
    [SerializeField] protected Sprite m_Sprite = null;
    [SerializeField] protected readonly Color m_Color = Color.white;
    
    readonly Matrix4x4 m_Transform = Matrix4x4.identity;

    const TileFlags m_Flags = TileFlags.LockTransform | TileFlags.LockColor;

    public List<MJCellAttr> cellConfigList = new List<MJCellAttr>();
    /// <summary>
    /// Unity does not serialize dictionaries, so this lookup is rebuilt from cellConfigList after
    /// each deserialization.
    /// </summary>
    private Dictionary<int, MJCellAttr> m_CellConfigDictionary = new Dictionary<int, MJCellAttr>();

    public override void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData)
    {
    }

    public void OnBeforeSerialize()
    {
    }

    public void OnAfterDeserialize()
    {
        m_CellConfigDictionary.Clear();
        foreach (var pair in cellConfigList)
        {
            // If two records share an ID, TryAdd keeps the first and silently skips the later
            // ones.
            m_CellConfigDictionary.TryAdd(pair.ID, pair);
        }
    }

    public MJCellAttr GetCellConfigByID(int id)
    {
        // Returns null when no record has this ID.
        return m_CellConfigDictionary.GetValueOrDefault(id);
    }
}
