/*
 * Sound parameters for a world model, with the min and max distance packed into distance as x and
 * y.
 */
using UnityEngine;

namespace WorldObject
{
    public class WorldModelSound
    {
        public int id;
        public float volume;
        public Vector2 distance;

        public WorldModelSound(int id, float volume, float min, float max)
        {
            this.id = id;
            this.volume = volume;
            distance = new Vector2(min, max);
        }
    }
}
