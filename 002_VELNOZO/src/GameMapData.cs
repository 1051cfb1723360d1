/*
 * Holds two pairs of parallel lists, each pairing a grid position with an int ID at the same
 * index.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMapData
{
    public List<Vector3Int> positionList = new List<Vector3Int>();
    public List<int> idList = new List<int>();
    public List<Vector3Int> placePositionList = new List<Vector3Int>();
    public List<int> placeIdList = new List<int>();
}
