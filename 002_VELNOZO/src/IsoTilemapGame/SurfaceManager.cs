/*
 * Holds an ordered list of part transforms, a JSON map data asset and a data tile. It gives
 * index-based access to the parts: toggling them, setting an Animator integer, or fetching a
 * component by type name. GetMapData parses the JSON again on each call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace IsoTilemapGame
{
    public class SurfaceManager : MonoBehaviour
    {
        public List<Transform> partList = new List<Transform>();
        public TextAsset mapDataJson;
        public MapDataTileBase dataTile;

        public GameMapData GetMapData()
        {
            return JsonUtility.FromJson<GameMapData>(mapDataJson.text);
        }

        public void SetPartActive(int index, bool isActive)
        {
            // Indexes straight into partList, so an index outside the list throws
            // ArgumentOutOfRangeException.
            partList[index].gameObject.SetActive(isActive);
        }

        public void SetAnimatorInteger(int index, string name, int value)
        {
            partList[index].GetComponent<Animator>().SetInteger(name, value);
        }

        public Component GetPartComponent(int index, string name)
        {
            return partList[index].GetComponent(name);
        }
    }
}
