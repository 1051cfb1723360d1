/*
 * Component that attaches one integer block value to a GameObject.
 */
using UnityEngine;

namespace WorldObject
{
    public class WorldBlockTag : MonoBehaviour
    {
        public int block;
    }
}
