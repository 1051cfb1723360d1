/*
 * An edit-mode component that maps grid positions to cell IDs in a dictionary and mirrors that map
 * into two parallel lists for Unity serialization. OnBeforeSerialize rebuilds the lists from the
 * dictionary, and OnAfterDeserialize rebuilds the dictionary from the lists. GetCellAttr turns a
 * position into its attribute record by passing the stored ID to dataTile.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

[ExecuteInEditMode]
public class MJTileDataManager : MonoBehaviour, ISerializationCallbackReceiver
{
    [Serializable]
    public class ReplaceKey
    {
        public int SrcID;
        public int DstID;

        public ReplaceKey(int srcID, int dstID)
        {
            SrcID = srcID;
            DstID = dstID;
        }
    }

    public MJDataTile dataTile;

    public List<Vector3Int> positionList = new List<Vector3Int>();
    public List<int> idList = new List<int>();

    protected readonly Dictionary<Vector3Int, int> m_CellDataIdDictionary = new Dictionary<Vector3Int, int>();

    public void OnBeforeSerialize()
    {
        positionList.Clear();
        idList.Clear();

        // Both lists are filled in the same enumeration pass, so index i in positionList always
        // matches index i in idList.
        foreach (var kv in m_CellDataIdDictionary)
        {
            positionList.Add(kv.Key);
            idList.Add(kv.Value);
        }
    }

    public void OnAfterDeserialize()
    {
        m_CellDataIdDictionary.Clear();
        var elementCount = positionList.Count;
        for (var i = 0; i < elementCount; i++)
        {
            // idList must be at least as long as positionList, and Add throws if a position
            // appears twice in the list.
            m_CellDataIdDictionary.Add(positionList[i], idList[i]);
        }
    }

    public void AddCellDataID(Vector3Int pos, int id)
    {
        m_CellDataIdDictionary[pos] = id; //=会覆盖其中相同位置的
    }

    public void RemoveCellDataID(Vector3Int pos)
    {
        m_CellDataIdDictionary.Remove(pos);
    }

    public bool GetCellDataID(Vector3Int pos, out int id)
    {
        return m_CellDataIdDictionary.TryGetValue(pos, out id);
    }

    public MJCellAttr GetCellAttr(Vector3Int pos)
    {
        if (m_CellDataIdDictionary.TryGetValue(pos, out var id))
        {
            // dataTile must be assigned; the result is still null when the tile has no record for
            // this ID.
            return dataTile.GetCellConfigByID(id);
        }
        return null;
    }
}
