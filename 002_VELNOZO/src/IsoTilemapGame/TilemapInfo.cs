/*
 * Stores a map layer index on a GameObject, 0 by default.
 */
using UnityEngine;


namespace IsoTilemapGame {
    public class TilemapInfo : MonoBehaviour
    {
        public int mapLayer = 0;
    }
}
